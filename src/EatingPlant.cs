/*
 * Once endGame is set, waits endTime seconds, then sets the NewGame flag and reloads scene 0,
 * whose Menu then starts play directly.
 */
using UnityEngine;

public class EatingPlant : MonoBehaviour 
{
	public bool endGame;
	
	public float endTime = 3;
	
	float timer;
	
	void Awake()
	{
		timer = endTime;
	}
	
	void Update()
	{
		if(endGame)
		{			
			timer -= Time.deltaTime;
			
			if (timer <= 0)
			{
				PlayerPrefs.SetInt("NewGame", 1);
				Application.LoadLevel(0);
			}
		}
	}
}
