// Plays the jobs of shared/jobs.md through example/'s scene 0. The engine's state is static, so the
// tests run one at a time, each on the scene loaded anew.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	readonly StringWriter output = new StringWriter();
	
	protected Play()
	{
		Console.SetOut(output);
		PlayerPrefs.SetInt("NewGame", 0);
		Application.isPlaying = true;
		Host.Load();
	}
	
	/// <summary>
	/// Plays the lines of input; returns all that the test has printed so far.
	/// </summary>
	protected string Step(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Step(line);
		}
		
		return output.ToString();
	}
	
	protected void NewGame()
	{
		Step("1 Mouse0 400,450");
	}
	
	/// <summary>
	/// Holds D until the player stands at x or beyond, ten seconds at most.
	/// </summary>
	protected void Walk(float x)
	{
		for (int frame = 0; frame < 300 && Player.instance.transform.position.x < x; frame++)
		{
			Step("1 D");
		}
	}
	
	protected static GameObject Find(string name)
	{
		return Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(obj => obj.name == name);
	}
	
	protected static Animator Animator(string name)
	{
		return Find(name).GetComponent<Animator>();
	}
}
