// Stands in for the Unity engine, which no registry serves: its static services, with only the
// members that the scripts and the example call. The host (example/) sets the input and the frame
// time, and acts on a level load or a quit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float unscaledDeltaTime = 1 / 30f;
		
		/// <summary>
		/// Scaled, so a paused game stands still while Update still runs.
		/// </summary>
		public static float deltaTime => unscaledDeltaTime * timeScale;
	}
	
	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		
		/// <summary>
		/// In screen pixels, origin bottom left.
		/// </summary>
		public static Vector3 mousePosition;
		
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
		public static bool GetMouseButtonDown(int button) => pressed.Contains(KeyCode.Mouse0 + button);
		
		/// <summary>
		/// The one axis the scripts read, "Horizontal": -1, 0 or 1 from A and D.
		/// </summary>
		public static float GetAxis(string axisName) => (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
	}
	
	public static class Random
	{
		static readonly System.Random random = new System.Random();
		
		/// <summary>
		/// Leaves out max.
		/// </summary>
		public static int Range(int min, int max) => random.Next(min, max);
		
		/// <summary>
		/// Takes in max.
		/// </summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(int.MaxValue) / (int.MaxValue - 1f);
	}
	
	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}
	
	public static class Application
	{
		public static bool isPlaying = true;
		public static bool isLoadingLevel;
		
		/// <summary>
		/// The host loads the level after the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Console.WriteLine("load " + index);
			isLoadingLevel = true;
		}
		
		public static void Quit()
		{
			Console.WriteLine("quit");
			isPlaying = false;
		}
	}
	
	/// <summary>
	/// Kept for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		
		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
	
	public static class Gizmos
	{
		public static Color color;
		
		public static void DrawLine(Vector3 from, Vector3 to)
		{
			Console.WriteLine($"line {color} {from} {to}");
		}
	}
}
