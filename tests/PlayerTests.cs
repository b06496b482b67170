using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	Transform player => Player.instance.transform;
	
	[Fact]
	public void WalksTurnsAndJumpsOnlyFromTheGround()
	{
		NewGame();
		Step("30 D");
		Assert.Equal(10, player.position.x, 3);
		Assert.True(Animator("Player").GetBool("Walk"));
		
		Step("3 A");
		Assert.Equal(-1, player.localScale.x);
		Assert.Equal(9, player.position.x, 3);
		
		Step("1 Space");
		Assert.True(Animator("Player").GetBool("Jump"));
		Step("10", "1 Space");
		Assert.True(Player.instance.GetComponent<Rigidbody2D>().velocity.y < 9);
		
		Step("60");
		Assert.False(Animator("Player").GetBool("Jump"));
		
		Step("1 Escape", "30 D", "1 Escape");
		Assert.Equal(9, player.position.x, 3);
		
		Player.instance.stop = true;
		Step("30 D", "1 Space");
		Assert.Equal(9, player.position.x, 3);
		Assert.Equal(-1, player.localScale.x);
		Assert.False(Animator("Player").GetBool("Jump"));
	}
	
	[Fact]
	public void GizmosOutlineEachBoxAndResetTheReveal()
	{
		NewGame();
		Material material = Find("Darkness").GetComponent<Renderer>().sharedMaterial;
		Assert.NotEqual(Vector4.zero, material.GetVector("_Position"));
		
		string lines = Step("0 gizmos");
		Assert.Contains("line RGBA(0, 0, 1, 1) (-5, 0, 0) (22, 0, 0)\nline RGBA(0, 0, 1, 1) (22, 0, 0) (22, -2, 0)\n"
			+ "line RGBA(0, 0, 1, 1) (22, -2, 0) (-5, -2, 0)\nline RGBA(0, 0, 1, 1) (-5, -2, 0) (-5, 0, 0)\n", lines);
		Assert.Contains("line RGBA(1, 1, 0, 1) (3.5, 10, 0) (3.5, -10, 0)", lines);
		Assert.Equal(Vector4.zero, material.GetVector("_Position"));
		Assert.Equal(Vector4.zero, material.GetVector("_PlayerPosition"));
	}
}
