/*
 * Holds a smoothTransition SpriteRenderer reference and has no logic of its own.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour 
{
	public SpriteRenderer smoothTransition;
}
