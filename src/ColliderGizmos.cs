/*
 * Draws, in the editor, the outline of a rectangle centred on the object, sized by its local scale
 * and rotated with the transform.
 */
using UnityEngine;

public class ColliderGizmos : MonoBehaviour 
{
	public Color color = Color.blue;
	
	void OnDrawGizmos()
	{
		Gizmos.color = color;
		
		Transform t = transform;
		
		Vector3 position = t.position;
		Vector3 scale = t.localScale;
		
		// a is top-right, b top-left, c bottom-right, d bottom-left.
		Vector3 a = position + t.up * scale.y / 2 + t.right * scale.x / 2;
		Vector3 b = position + t.up * scale.y / 2 - t.right * scale.x / 2;
		Vector3 c = position - t.up * scale.y / 2 + t.right * scale.x / 2;
		Vector3 d = position - t.up * scale.y / 2 - t.right * scale.x / 2;
		
		Gizmos.DrawLine(b, a);
		Gizmos.DrawLine(a, c);
		Gizmos.DrawLine(c, d);
		Gizmos.DrawLine(d, b);
        
	}
}
