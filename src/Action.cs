using UnityEngine;

/// <summary>
/// Base for scene triggers; subclasses override OnAction and the default does nothing. It runs
/// once, when the player first enters the trigger box.
/// </summary>
public class Action : MonoBehaviour 
{    
	bool done;
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (!done)
		{
			done = true;
			OnAction();
		}
	}
	
    public virtual void OnAction()
    {
    }
}
