// Stands in for the Unity engine, which no registry serves: the built-in components, with only the
// members that the scripts and the example call. Nothing is drawn; a sound is a printed line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// An orthographic view 10 units high on an 800 by 600 screen, centred on the camera.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");
		
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - 400) / 60, c.y + (position.y - 300) / 60, c.z + position.z);
		}
	}
	
	public class AudioClip : Object
	{
	}
	
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		
		public void Play()
		{
			Console.WriteLine("play " + clip.name);
		}
	}
	
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		
		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
		
		public bool GetBool(string name)
		{
			return bools.GetValueOrDefault(name);
		}
	}
	
	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		
		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}
		
		public float GetFloat(string name)
		{
			return floats.GetValueOrDefault(name);
		}
		
		public void SetVector(string name, Vector4 value)
		{
			vectors[name] = value;
		}
		
		public Vector4 GetVector(string name)
		{
			return vectors.GetValueOrDefault(name);
		}
	}
	
	public class Renderer : Component
	{
		public Material sharedMaterial;
	}
	
	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}
	
	public class GUIText : Behaviour
	{
		public string text = "";
	}
	
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}
	
	/// <summary>
	/// A box: the transform's position plus or minus half its scale.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}
	
	public class Collision2D
	{
		public GameObject gameObject;
	}
}
