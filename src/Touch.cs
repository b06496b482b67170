/*
 * Each frame it feeds the material's shader the mouse world position, a player position 0.4 units
 * below its pivot, and the two radii from TouchSettings. Because sharedMaterial is used, every
 * renderer sharing that material sees these values. Editor gizmo drawing zeroes both positions.
 */
using UnityEngine;

public class Touch : MonoBehaviour 
{
	Transform cachedPlayerTransform;
	
	void Start()
	{
		// Player.instance is set in Player's Awake, which must have run before this Start.
		cachedPlayerTransform = Player.instance.transform;
	}
	
	void Update()
	{
		if (Camera.main != null)
		{
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector3 playerPos = cachedPlayerTransform.position - Vector3.up * 0.4f;
			
			GetComponent<Renderer>().sharedMaterial.SetFloat("_Size", TouchSettings.instance.radius);
			GetComponent<Renderer>().sharedMaterial.SetFloat("_PlayerSize", TouchSettings.instance.playerRadius);
			GetComponent<Renderer>().sharedMaterial.SetVector("_Position", new Vector4(pos.x, pos.y, pos.z, 0));
			GetComponent<Renderer>().sharedMaterial.SetVector("_PlayerPosition", new Vector4(playerPos.x, playerPos.y, playerPos.z, 0));
		}
	}
	
	void OnDrawGizmos()
	{
		GetComponent<Renderer>().sharedMaterial.SetVector("_Position", Vector4.zero);
		GetComponent<Renderer>().sharedMaterial.SetVector("_PlayerPosition", Vector4.zero);
	}
}
