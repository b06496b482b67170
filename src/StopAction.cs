/*
 * On first trigger entry, freezes player movement, facing and jumping.
 */
using UnityEngine;

public class StopAction : Action 
{    
    public override void OnAction()
    {
		Player.instance.stop = true;
    }
}
