/*
 * Moves the animal to point on trigger; the default -1 advances to the next point.
 */
using UnityEngine;

public class ChangeAnimalPoint : Action 
{    
	public int point = -1;
    public override void OnAction()
    {
		Animal.instance.ChangePoint(point);
    }
}
