/*
 * On first trigger entry, starts the fade-in of the linked ChangeColor.
 */
using UnityEngine;

public class ChangeColorAction : Action 
{
	public ChangeColor changeColor;
	
    public override void OnAction()
    {
		changeColor.change = true;
    }
}
