/*
 * Runs a one-shot reaction check. Once fight is set, pressing Space before the pending narration
 * has finished typing shows the fighting plant, and otherwise the eating plant appears. Either
 * outcome hides the player and plant, queues a line of narration and disables this component.
 */
using UnityEngine;

public class Fight : MonoBehaviour 
{
	public GameObject eatingPlant;
	public GameObject fightingPlant;
	
	public GameObject plant;
	
	public bool fight;
	
	bool goodBang;
	
	public int second = 10;
	
	void Update()
	{
		if (fight)
		{
			if (Input.GetKeyDown(KeyCode.Space))
			{
				goodBang = true;
			}
			
			// NarrativeText empties text as it types, so this fires once the pending line is fully
			// shown without Space.
			if (goodBang == false && NarrativeText.instance.text == string.Empty)
			{
				Player.instance.gameObject.SetActive(false);
				plant.SetActive(false);
				eatingPlant.SetActive(true);
				
				NarrativeText.instance.HideText();
				NarrativeText.instance.text = "Damn!";
				NarrativeText.instance.speed = 5;
				
				enabled = false;
			}
			
			if (goodBang)
			{
				Player.instance.gameObject.SetActive(false);
				plant.SetActive(false);
				fightingPlant.SetActive(true);
				
				NarrativeText.instance.HideText();
				NarrativeText.instance.text = "Not so difficult.";
				NarrativeText.instance.speed = 3;
				
				enabled = false;
			}
		}
	}
}
