/*
 * Holds the current touch radii, read by Touch and overwritten by TouchAction.
 */
using UnityEngine;

public class TouchSettings : MonoBehaviour 
{
	public static TouchSettings instance;
	
	public float radius = 1.8f;
	public float playerRadius = 4;
	
	void Awake()
	{
		instance = this;
	}
}
