/*
 * Once change is set, raises the sprite's alpha by speed every frame until it exceeds 1.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour 
{
	public bool change;
	
	SpriteRenderer sprite;
	
	public float speed = 0.01f;
	
	void Awake()
	{
		sprite = gameObject.GetComponent<SpriteRenderer>();
	}
	
	void Update()
	{
		if (change)
		{
			if (sprite.color.a <= 1)
			{
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, sprite.color.a + speed);
			}
		}
	}
}
