/*
 * Drives a single scene animal that, once found, repeatedly plays peep or growl clips at
 * randomized intervals, chosen by the state of its current AnimalPoint. Found starts this loop.
 * ChangePoint moves the index, zeroes the timer and raises the Jump animator flag. When teleport
 * is set, the next Update snaps the animal to the point and picks the matching landing flag. The
 * static instance is assigned in Awake, so callers need Awake to have run first.
 */
using UnityEngine;

public enum AnimalState
{
	Stay,
	Growl
}

public class Animal : MonoBehaviour 
{
	public static Animal instance;
	
	public AudioClip[] growl;
	public AudioClip[] peep;
	
	public int currentPoint;
	public AnimalPoint[] points;
	
	public bool isFound;
	public bool teleport;
	
	float timer;
	
	public float peepTime = 2;
	public float peepTimeRange = 1;
	
	public float growlTime = 2;
	public float growlTimeRange = 1;
	
	AudioSource cachedAudio;
	Animator cachedAnimator;
	
	void Awake()
	{
		instance = this;
		timer = peepTime;
		cachedAudio = GetComponent<AudioSource>();
		cachedAnimator = gameObject.GetComponent<Animator>();
	}
	
	void Update()
	{	
		if (isFound)
		{
			if (timer <= 0)
			{
				// Both checks read the same point, and the enum has only these two states, so
				// exactly one of them picks the clip.
				if (points[currentPoint].state == AnimalState.Stay)
				{
					cachedAudio.clip = peep[Random.Range(0, peep.Length)];
					// Float Random.Range is inclusive, so with the defaults 2 and 1 the next peep
					// comes after 1 to 3 seconds.
					timer = peepTime + Random.Range(-peepTimeRange, peepTimeRange);
				}
				
				if (points[currentPoint].state == AnimalState.Growl)
				{
					cachedAudio.clip = growl[Random.Range(0,  growl.Length)];
					timer = growlTime + Random.Range(-growlTimeRange, growlTimeRange);
				}
				
				cachedAudio.Play();
			}	
			
			timer -= Time.deltaTime;
			
			// Nothing in this class sets teleport; once it is true, a single frame moves the
			// animal, swaps Jump for the landing flag and clears it.
			if (teleport)
			{
				transform.position = points[currentPoint].transform.position;
				
				if (points[currentPoint].state == AnimalState.Stay)
				{
					cachedAnimator.SetBool("JumpToStay", true);
				}
				
				if (points[currentPoint].state == AnimalState.Growl)
				{
					cachedAnimator.SetBool("JumpToGrowl", true);
				}
				
				cachedAnimator.SetBool("Jump", false);
	            
	            teleport = false;
			}
		}
	}
	
	public void Found()
	{
		isFound = true;
		cachedAudio.clip = peep[0];
		cachedAudio.Play();
	}
	
	public void ChangePoint(int point = -1)
	{
		if (point == -1)
		{
			currentPoint++;
		}
		else
		{
			currentPoint = point;
		}
		
		// A zero timer makes the next found Update play a clip for the new point at once.
		timer = 0;
		
		cachedAnimator.SetBool("Jump", true);
		cachedAnimator.SetBool("JumpToGrowl", false);
        cachedAnimator.SetBool("JumpToStay", false);	
	}
}
