/*
 * Types text into the GUIText one character per letterSpeed seconds, using up the text field as it
 * goes. After speed seconds it erases the display one character at a time. Writers set text, and
 * HideText clears the display first so a new line starts from empty.
 */
using UnityEngine;

public class NarrativeText : MonoBehaviour 
{
	public static NarrativeText instance;
	
	public string text;
	
	public float letterSpeed = 0.1f;
	public float speed = 1;
	
	float letterTimer;
	float timer;
	
	GUIText cachedText;
	
	void Awake()
	{
		instance = this;
		cachedText = GetComponent<GUIText>();
		letterTimer = letterSpeed;
	}
	
	void Update()
	{
		if (text.Length > 0)
		{
			if (letterTimer <= 0)
			{
				cachedText.text += text[0];
				text = text.Remove(0, 1);
				
				letterTimer = letterSpeed;
			}
			
			if (text.Length == 0)
			{
				// The hold before erasing starts only once the last letter is shown; the decrement
				// below counts it down.
				timer = speed;
				return;
			}
			else
			{
				letterTimer -= Time.deltaTime;
			}
		}
		
		if (text.Length == 0 && timer <= 0 && cachedText.text.Length > 0)
		{
			if (letterTimer <= 0)
			{
				cachedText.text = cachedText.text.Remove(cachedText.text.Length - 1);
				
				letterTimer = letterSpeed;
			}
			
			if (cachedText.text.Length == 0)
			{
				timer = speed;
			}
			else
			{
				letterTimer -= Time.deltaTime;
			}
		}
		
		if (cachedText.text.Length > 0)
		{
			timer -= Time.deltaTime;
		}
	}
	
	public void HideText()
	{
		timer = 0;
		cachedText.text = string.Empty;
	}
}
