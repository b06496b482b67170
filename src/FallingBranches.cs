using UnityEngine;

/// <summary>
/// Once fall is set, the branch drops by Time.deltaTime each frame.
/// </summary>
public class FallingBranches : MonoBehaviour 
{
	public bool fall;
	
	void Update()
	{
		if (fall)
		{
			transform.position -= Vector3.up * Time.deltaTime;
		}
	}
}
