using UnityEngine;

/// <summary>
/// A spot the animal jumps to; its state picks peeps or growls there.
/// </summary>
public class AnimalPoint : MonoBehaviour 
{
	public AnimalState state;
}
