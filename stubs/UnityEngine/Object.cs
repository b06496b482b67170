// Stands in for the Unity engine, which no registry serves: the scene's objects and components,
// with only the members that the scripts and the example call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Every object of the loaded scene, in the order they were made.
		/// </summary>
		internal static readonly List<GameObject> scene = new List<GameObject>();
		
		public string name;
		
		public static void Destroy(Object obj)
		{
			scene.Remove(obj as GameObject);
		}
		
		/// <summary>
		/// The objects of type T and the components of type T on them; active objects only unless asked.
		/// </summary>
		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
		{
			return scene.ToArray()
				.Where(g => g.activeSelf || includeInactive)
				.SelectMany(g => g.components.Prepend<Object>(g).OfType<T>())
				.ToArray();
		}
	}
	
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		
		public bool activeSelf { get; private set; } = true;
		
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}
		
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public Transform transform => gameObject.transform;
		
		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour
	{
	}
	
	/// <summary>
	/// Position and scale only; nothing is rotated.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		
		public Vector3 up => Vector3.up;
		public Vector3 right => Vector3.right;
	}
}
