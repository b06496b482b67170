/*
 * Once killPlant is set, reactivates and unfreezes the player, then disables itself.
 */
using UnityEngine;

public class FightingPlant : MonoBehaviour 
{
	public bool killPlant;
	
	void Update()
	{
		if (killPlant)
		{
			Player.instance.gameObject.SetActive(true);
			Player.instance.stop = false;
			
			enabled = false;
		}
	}
}
