using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void OpensPausedAndNewGameStartsPlay()
	{
		Step("1 400,300");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("MenuCamera").activeSelf);
		Assert.False(Find("GameCamera").activeSelf);
		Assert.False(Find("Player").activeSelf);
		Assert.False(Animator("ContinueButton").GetBool("Show"));
		
		Step("1 400,450");
		Assert.True(Animator("NewGameButton").GetBool("Show"));
		
		NewGame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("GameCamera").activeSelf);
		Assert.False(Find("MenuCamera").activeSelf);
		Assert.True(Find("Player").activeSelf);
	}
	
	[Fact]
	public void ExitQuits()
	{
		Step("1 400,150");
		Assert.True(Animator("ExitButton").GetBool("Show"));
		Assert.Contains("quit", Step("1 Mouse0 400,150"));
	}
	
	[Fact]
	public void EscapePausesAndEscapeOrContinueResumes()
	{
		NewGame();
		Step("1 Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("MenuCamera").activeSelf);
		Assert.False(Find("Player").activeSelf);
		Assert.False(Find("Narration").activeSelf);
		
		Step("1 Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("Narration").activeSelf);
		
		Step("1 Escape", "1 400,300");
		Assert.True(Animator("ContinueButton").GetBool("Show"));
		Step("1 Mouse0 400,300");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("GameCamera").activeSelf);
		Assert.True(Find("Player").activeSelf);
	}
	
	[Fact]
	public void NewGameAgainReloadsAndSkipsTheMenu()
	{
		NewGame();
		Walk(2);
		Step("1 Escape");
		Assert.Contains("load 0", Step("1 Mouse0 400,450"));
		Assert.Equal(1, PlayerPrefs.GetInt("NewGame"));
		
		Step("1");
		Assert.Equal(0, PlayerPrefs.GetInt("NewGame"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("GameCamera").activeSelf);
		Assert.True(Find("Player").activeSelf);
		Assert.Equal(0, Player.instance.transform.position.x);
	}
}
