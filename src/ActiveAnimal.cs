/*
 * On its first trigger entry, switches the shared Animal into found mode.
 */
using UnityEngine;

public class ActiveAnimal : Action 
{    
    public override void OnAction()
    {
		Animal.instance.Found();
    }
}
