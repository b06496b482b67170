// The engine's part for scene 0: its objects, built in code, with their fields wired as the scene
// would. Art is blank: a sprite is a colour and a sound clip a name.
using UnityEngine;

public static partial class Host
{
	static Transform branch;
	
	static void Build()
	{
		GameObject gameCamera = new GameObject("GameCamera");
		gameCamera.tag = "MainCamera";
		gameCamera.AddComponent<Camera>();
		gameCamera.SetActive(false);
		
		// The buttons' hit boxes lie at screen (400, 450), (400, 300) and (400, 150).
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.gameCamera = gameCamera;
		menu.menuCamera = new GameObject("MenuCamera").AddComponent<Camera>();
		menu.newGameButton = Make("NewGameButton", 0, 2.5f);
		menu.continueButton = Make("ContinueButton", 0, 0);
		menu.exitButton = Make("ExitButton", 0, -2.5f);
		menu.newGameButton.AddComponent<Animator>();
		menu.continueButton.AddComponent<Animator>();
		menu.exitButton.AddComponent<Animator>();
		
		GameObject player = Make("Player", 0, -0.5f);
		player.AddComponent<Player>();
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		
		GameObject narration = new GameObject("Narration");
		narration.AddComponent<GUIText>();
		narration.AddComponent<NarrativeText>().text = "";
		
		new GameObject("TouchSettings").AddComponent<TouchSettings>();
		GameObject darkness = new GameObject("Darkness");
		darkness.AddComponent<SpriteRenderer>().sharedMaterial = new Material { name = "Reveal" };
		darkness.AddComponent<Touch>();
		
		// The path runs right on Ground, over the slope, onto the branch, then down onto LowGround.
		Box("Ground", 8.5f, -1, 27, 2, 9);
		Box("Slope", 14, -0.5f, 4, 1, 8);
		Box("LowGround", 45, -6, 50, 2, 9);
		GameObject branchObject = Make("Branch", 26, 0, 8, 0.5f);
		branchObject.AddComponent<FallingBranches>();
		branch = branchObject.transform;
		
		GameObject animalObject = Make("Animal", 8, 1);
		animalObject.AddComponent<AudioSource>();
		animalObject.AddComponent<Animator>();
		Animal animal = animalObject.AddComponent<Animal>();
		animal.peep = new[] { Clip("peep1"), Clip("peep2") };
		animal.growl = new[] { Clip("growl1"), Clip("growl2") };
		animal.points = new[] { Point("StaySpot", 8, AnimalState.Stay), Point("GrowlSpot", 20, AnimalState.Growl) };
		
		Trigger("IntroTrigger", 3).AddComponent<TextAction>().text = "Who is calling?";
		Trigger("AnimalTrigger", 6).AddComponent<ActiveAnimal>();
		GameObject lightTrigger = Trigger("LightTrigger", 9);
		lightTrigger.AddComponent<TouchAction>();
		lightTrigger.AddComponent<AudioSource>().clip = Clip("wind");
		PlaySound playSound = lightTrigger.AddComponent<PlaySound>();
		playSound.cachedAudio = lightTrigger.GetComponent<AudioSource>();
		playSound.sound = Clip("gust");
		Trigger("JumpTrigger", 18).AddComponent<ChangeAnimalPoint>();
		FallingBranchesActions fall = Trigger("BranchTrigger", 26).AddComponent<FallingBranchesActions>();
		fall.branch = branchObject.GetComponent<FallingBranches>();
		fall.colliders = new[] { Box("BranchLeft", 24, -1, 4, 2, 9), Box("BranchRight", 28, -1, 4, 2, 9) };
		
		Fight fight = new GameObject("Fight").AddComponent<Fight>();
		fight.plant = new GameObject("Plant");
		fight.eatingPlant = Hidden("EatingPlant");
		fight.eatingPlant.AddComponent<EatingPlant>();
		fight.fightingPlant = Hidden("FightingPlant");
		fight.fightingPlant.AddComponent<FightingPlant>();
		GameObject fightTrigger = Trigger("FightTrigger", 36);
		fightTrigger.AddComponent<FightAction>().fight = fight;
		fightTrigger.AddComponent<TextAction>().text = "A plant! Hit it!";
		
		GameObject dawn = new GameObject("Dawn");
		dawn.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		GameObject endTrigger = Trigger("EndTrigger", 50);
		endTrigger.AddComponent<StopAction>();
		endTrigger.AddComponent<ChangeColorAction>().changeColor = dawn.AddComponent<ChangeColor>();
		
		GameObject creditsObject = new GameObject("Credits");
		Credits credits = creditsObject.AddComponent<Credits>();
		credits.colorSprite = dawn.GetComponent<SpriteRenderer>();
		credits.sprite = creditsObject.AddComponent<SpriteRenderer>();
		credits.sprite.color = new Color(1, 1, 1, 0);
		credits.main = Hidden("main");
		credits.u = Hidden("u");
		credits.k = Hidden("k");
		credits.h = Hidden("h");
	}
	
	static GameObject Make(string name, float x, float y, float width = 1, float height = 1)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, 0);
		obj.transform.localScale = new Vector3(width, height, 1);
		return obj;
	}
	
	static GameObject Hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}
	
	static GameObject Box(string name, float x, float y, float width, float height, int layer)
	{
		GameObject box = Make(name, x, y, width, height);
		box.layer = layer;
		box.AddComponent<Collider2D>();
		box.AddComponent<ColliderGizmos>();
		return box;
	}
	
	static GameObject Trigger(string name, float x)
	{
		GameObject box = Make(name, x, 0, 1, 20);
		box.AddComponent<Collider2D>().isTrigger = true;
		box.AddComponent<ColliderGizmos>().color = new Color(1, 1, 0, 1);
		return box;
	}
	
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
	
	static AnimalPoint Point(string name, float x, AnimalState state)
	{
		AnimalPoint point = Make(name, x, 1).AddComponent<AnimalPoint>();
		point.state = state;
		return point;
	}
}
