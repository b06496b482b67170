/*
 * On trigger, sets the touch and player radii that the Touch shader reads.
 */
using UnityEngine;

public class TouchAction : Action 
{    
	public float radius = 2;
	public float playerRadius = 2;
	
    public override void OnAction()
    {
		TouchSettings.instance.radius = radius;
		TouchSettings.instance.playerRadius = playerRadius;
    }
}
