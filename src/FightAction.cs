/*
 * On trigger, freezes player input and arms the Fight check.
 */
using UnityEngine;

public class FightAction : Action 
{
	public Fight fight;
	
    public override void OnAction()
    {
		Player.instance.stop = true;
		fight.fight = true;
    }
}
