/*
 * On trigger, marks the player airborne, sets fall on the branch and destroys the listed
 * colliders.
 */
using UnityEngine;

public class FallingBranchesActions : Action 
{    
	public FallingBranches branch;
	public GameObject[] colliders;
	
    public override void OnAction()
    {
		Player.instance.Jump();
		branch.fall = true;
		
		foreach(GameObject obj in colliders)
		{
			Destroy(obj);
		}
    }
}
