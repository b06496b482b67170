/*
 * After colorSprite's alpha reaches 0.6, counts down time seconds, then fades sprite in by speed
 * per frame; once sprite is fully opaque, activates the four linked objects.
 */
using UnityEngine;

public class Credits : MonoBehaviour 
{
	public GameObject main;
	public GameObject u;
	public GameObject k;
	public GameObject h;
	
	public SpriteRenderer colorSprite;
	public SpriteRenderer sprite;
	
	public float time = 15;
	public float speed = 0.1f;
	
	float timer;
	
	void Awake()
	{
		timer = time;
	}
	
	void Update()
	{
		// Both the countdown and the activation run only while this holds.
		if(colorSprite.color.a >= 0.6f)
		{
			timer -= Time.deltaTime;
			
			if (timer <= 0)
			{
				if (sprite.color.a <= 1)
				{
					sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, sprite.color.a + speed);
				}
			}
			
			if (sprite.color.a >= 1)
			{
				main.SetActive(true);
				u.SetActive(true);
				k.SetActive(true);
				h.SetActive(true);
			}
		}
	}
}
