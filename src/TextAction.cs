/*
 * On trigger, replaces the narration with text, held for speed seconds before erasing.
 */
using UnityEngine;

public class TextAction : Action 
{    
	public string text;
	public float speed = 2;
	
    public override void OnAction()
    {
		NarrativeText.instance.HideText();
		NarrativeText.instance.text = text;
		NarrativeText.instance.speed = speed;
    }
}
