using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ActionTests : Play
{
	GUIText narration => Find("Narration").GetComponent<GUIText>();
	
	public ActionTests()
	{
		NewGame();
	}
	
	/// <summary>
	/// From New Game through the fight, won, to the end trigger.
	/// </summary>
	void PlayToTheEnd()
	{
		Walk(35.5f);
		Step("1 Space", "1");
		Walk(49.5f);
	}
	
	[Fact]
	public void TriggerFiresEveryActionOnItOnce()
	{
		Walk(9);
		Assert.Equal(2, TouchSettings.instance.playerRadius);
		TouchSettings.instance.playerRadius = 5;
		
		Step("10 A");
		Walk(9.5f);
		Assert.Single(Regex.Matches(Step(), "play gust"));
		Assert.Equal(5, TouchSettings.instance.playerRadius);
	}
	
	[Fact]
	public void NarrationClearsTypesHoldsAndErases()
	{
		narration.text = "Old words";
		Walk(3);
		Step("15");
		Assert.StartsWith(narration.text, "Who is calling?");
		Assert.InRange(narration.text.Length, 1, 14);
		
		Step("45");
		Assert.Equal("Who is calling?", narration.text);
		
		Step("60");
		Assert.StartsWith(narration.text, "Who is calling?");
		Assert.InRange(narration.text.Length, 1, 14);
		
		Step("60");
		Assert.Equal("", narration.text);
	}
	
	[Fact]
	public void FightIsWonBySpaceAndThePlayerComesBack()
	{
		Walk(35.5f);
		Assert.True(Player.instance.stop);
		
		Step("1 Space");
		Assert.False(Find("Player").activeSelf);
		Assert.False(Find("Plant").activeSelf);
		Assert.True(Find("FightingPlant").activeSelf);
		Assert.Equal("Not so difficult.", NarrativeText.instance.text);
		
		Step("1");
		Assert.True(Find("Player").activeSelf);
		Assert.False(Player.instance.stop);
	}
	
	[Fact]
	public void FightIsLostWithoutSpaceAndANewGameStarts()
	{
		Walk(35.5f);
		Step("60");
		Assert.False(Find("Player").activeSelf);
		Assert.True(Find("EatingPlant").activeSelf);
		Assert.Equal("Damn!", narration.text + NarrativeText.instance.text);
		
		Assert.Contains("load 0", Step("100"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Player").activeSelf);
		Assert.Equal(0, Player.instance.transform.position.x);
	}
	
	[Fact]
	public void AnimalPeepsThenJumpsToTheGrowlSpot()
	{
		Walk(6);
		Assert.Contains("play peep1", Step());
		Step("120");
		Assert.True(Regex.Matches(Step(), "play peep").Count >= 2);
		
		Walk(17.5f);
		Assert.True(Animator("Animal").GetBool("Jump"));
		
		int peeps = Regex.Matches(Step("2"), "play peep").Count;
		Assert.Contains("play growl", Step());
		Assert.Equal(new Vector3(20, 1, 0), Animal.instance.transform.position);
		Assert.True(Animator("Animal").GetBool("JumpToGrowl"));
		Assert.False(Animator("Animal").GetBool("Jump"));
		Assert.Equal(peeps, Regex.Matches(Step("120"), "play peep").Count);
	}
	
	[Fact]
	public void LightFollowsMouseAndPlayerWhileTheGameCameraIsOn()
	{
		Material material = Find("Darkness").GetComponent<Renderer>().sharedMaterial;
		Assert.Equal(1.8f, material.GetFloat("_Size"));
		Assert.Equal(4, material.GetFloat("_PlayerSize"));
		Assert.Equal(new Vector4(0, 2.5f, 0, 0), material.GetVector("_Position"));
		Assert.Equal(-0.9f, material.GetVector("_PlayerPosition").y, 3);
		
		Walk(9);
		Assert.Equal(2, material.GetFloat("_Size"));
		Assert.Equal(2, material.GetFloat("_PlayerSize"));
		
		Step("1 Escape", "1 200,300");
		Assert.Equal(new Vector4(0, 2.5f, 0, 0), material.GetVector("_Position"));
	}
	
	[Fact]
	public void BranchFallsAndThePlayerJumpsOnlyOnceLanded()
	{
		Walk(26);
		Assert.Null(Find("BranchLeft"));
		
		Step("1 Space");
		Assert.False(Animator("Player").GetBool("Jump"));
		
		Step("40");
		Assert.InRange(Player.instance.transform.position.y, -7, -5);
		Assert.True(Find("Branch").transform.position.y < -1);
		
		Step("1 Space");
		Assert.True(Animator("Player").GetBool("Jump"));
	}
	
	[Fact]
	public void EndingFadesInThenTheCreditsShow()
	{
		PlayToTheEnd();
		SpriteRenderer dawn = Find("Dawn").GetComponent<SpriteRenderer>();
		SpriteRenderer credits = Find("Credits").GetComponent<SpriteRenderer>();
		Step("30");
		Assert.InRange(dawn.color.a, 0.29f, 0.31f);
		
		Step("400");
		Assert.InRange(dawn.color.a, 1, 1.011f);
		Assert.Equal(0, credits.color.a);
		Assert.False(Find("main").activeSelf);
		
		Step("100");
		Assert.True(credits.color.a >= 1);
		Assert.True(Find("main").activeSelf && Find("u").activeSelf && Find("k").activeSelf && Find("h").activeSelf);
	}
	
	[Fact]
	public void SoundWithoutClipPlaysTheSourceClipAndStopFreezes()
	{
		Find("LightTrigger").GetComponent<PlaySound>().sound = null;
		Walk(9);
		Assert.Contains("play wind", Step());
		
		PlayToTheEnd();
		float x = Player.instance.transform.position.x;
		Step("30 D");
		Assert.Equal(x, Player.instance.transform.position.x);
	}
}
