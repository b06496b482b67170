/*
 * Runs the main menu and the pause screen, using a Time.timeScale of 0 as the paused state. Each
 * frame it hit-tests the mouse, in menu-camera world space, against fixed rectangles around the
 * three buttons and drives their Show animator flags. A click then acts on whichever button shows.
 * Escape switches between game and menu. The NewGame PlayerPrefs flag lets a scene reload go
 * straight into play.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
    public GameObject gameCamera;
	public Camera menuCamera;

	public GameObject newGameButton;
	public GameObject continueButton;
	public GameObject exitButton;
	
	public bool continueActive = false;
	public bool exitActive = true;
	public bool newGame = false;
	
	Rect ngRect;
	Rect cRect;
	Rect eRect;
	
	Animator ngAnimator;
	Animator cAnimator;
	Animator eAnimator;
	
	public void Awake()
	{
		Vector3 ngPos = newGameButton.transform.position;
		Vector3 cPos = continueButton.transform.position;
		Vector3 ePos = exitButton.transform.position;
		
		// Each rect is 11 by 2.1 world units centred on its button: for a button at (0, 3) it
		// spans x -5.5 to 5.5 and y 1.95 to 4.05.
		ngRect = new Rect(ngPos.x - 5.5f, ngPos.y - 1.05f, 11, 2.1f);
		cRect = new Rect(cPos.x - 5.5f, cPos.y - 1.05f, 11, 2.1f);
		eRect = new Rect(ePos.x - 5.5f, ePos.y - 1.05f, 11, 2.1f);
		
		ngAnimator = newGameButton.GetComponent<Animator>();
		cAnimator = continueButton.GetComponent<Animator>();
		eAnimator = exitButton.GetComponent<Animator>();
		
		
		// The scene starts paused until a button or the NewGame flag resumes it.
		Time.timeScale = 0;
	}
	
	void Start() 
	{
		Player.instance.gameObject.SetActive(false);
		
		if (PlayerPrefs.HasKey("NewGame") == true)
		{
			if (PlayerPrefs.GetInt("NewGame") == 1)
			{
				// The flag is reset so that only the reload which set it skips the menu.
				PlayerPrefs.SetInt("NewGame", 0);
				Time.timeScale = 1;
				Player.instance.gameObject.SetActive(true);
				menuCamera.gameObject.SetActive(false);
				gameCamera.SetActive(true);

				newGame = true;
				continueActive = true;
			}
		}
	}
	
	void Update()
	{
		// Rect.Contains reads only x and y, so the z shift does not change the hit test.
		Vector3 mousePos = menuCamera.ScreenToWorldPoint(Input.mousePosition) + Vector3.forward;
		
		ngAnimator.SetBool("Show", ngRect.Contains(mousePos));
		cAnimator.SetBool("Show", cRect.Contains(mousePos) && continueActive);
		eAnimator.SetBool("Show", eRect.Contains(mousePos) && exitActive);
		
		// A timeScale of 0.5 is the line between paused and running; else if keeps one Escape
		// press from pausing and resuming together.
		// Like Continue, Escape resumes only once a game runs.
		if (Input.GetKeyDown(KeyCode.Escape) && Time.timeScale >= 0.5f)
		{
			Time.timeScale = 0;
			Player.instance.gameObject.SetActive(false);
			gameCamera.SetActive(false);
			menuCamera.gameObject.SetActive(true);
			NarrativeText.instance.gameObject.SetActive(false);
		}
		else
		if (Input.GetKeyDown(KeyCode.Escape) && Time.timeScale <= 0.5f && continueActive)
		{
			Time.timeScale = 1;
			Player.instance.gameObject.SetActive(true);
			gameCamera.SetActive(true);
			menuCamera.gameObject.SetActive(false);
			NarrativeText.instance.gameObject.SetActive(true);
		}
		
		// Clicks count only while paused, so in-game clicks never press hidden buttons.
		if (Input.GetMouseButtonDown(0) && Time.timeScale <= 0.5f)
		{	
			if (ngAnimator.GetBool("Show"))
			{	
				// Once a game has started, New Game reloads the scene with the flag set instead of
				// merely resuming.
				if (newGame)
				{
					PlayerPrefs.SetInt("NewGame", 1);
					Application.LoadLevel(0);
				}
				
				Time.timeScale = 1;
				Player.instance.gameObject.SetActive(true);
				menuCamera.gameObject.SetActive(false);
				gameCamera.SetActive(true);

				newGame = true;
				continueActive = true;
			}
			
			// Continue shows only with continueActive, so this needs a game to have started.
			if (cAnimator.GetBool("Show"))
			{
				Time.timeScale = 1;
				Player.instance.gameObject.SetActive(true);
				gameCamera.SetActive(true);
				menuCamera.gameObject.SetActive(false);
				NarrativeText.instance.gameObject.SetActive(true);
			}
			
			
			if (eAnimator.GetBool("Show"))
			{
				Application.Quit();
			}
		}
	}
}
