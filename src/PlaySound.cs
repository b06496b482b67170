/*
 * On trigger, plays the given AudioSource, swapping in sound only when one is assigned.
 */
using UnityEngine;

public class PlaySound : Action 
{
	public AudioSource cachedAudio;
	public AudioClip sound;
	
    public override void OnAction()
    {
		if (sound != null)
		{
			cachedAudio.clip = sound;
		}
		
		cachedAudio.Play();
    }
}
