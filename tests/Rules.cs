/*
 * Each test starts a Play on one scene, sends it command lines and checks either the text those
 * commands printed or the static values on GameManager.Instance and LoadingScene.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths that the jobs rest on.</summary>
public class Rules
{
	[Fact]
	public void A_tool_whose_button_is_not_yet_on_does_nothing_so_the_order_holds ()
	{
		var play = new Play ("Scene2");
		// The taps come before any tool's button is on, so none may start a sound and each tool
		// stays where it began with its tk2dButton off.
		var early = play.Do ("tap iron", "tap measuring", "tap chowk", "tap scissor", "wait 0.1", "show clicksound", "show iron", "show tape", "show scissor");
		Assert.DoesNotContain ("AudioSource playing", early);
		Assert.Contains ("iron: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), tk2dButton off", early);
		Assert.Contains ("tape: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00)", early);
		Assert.Contains ("scissor: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), tk2dButton off", early);
		// Tapping shower and iron out of turn, even after eight seconds, must still leave every
		// sound stopped.
		var again = play.Do ("tap shower", "tap iron", "wait 8", "tap shower", "wait 0.1", "show spray", "show ironsound", "show shower");
		Assert.Contains ("spray: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), AudioSource stopped", again);
		Assert.DoesNotContain ("AudioSource playing", again);
		Assert.Contains ("tk2dButton off", again);
	}

	[Fact]
	public void A_dot_counts_once_and_only_while_the_garment_is_pressed ()
	{
		var play = new Play ("Scene5");
		// The skirt is not pressed yet, so this touch must neither raise ct nor recolour the dot.
		play.Do ("touch collide dot (0)");
		Assert.Equal (0, GameManager.Instance.ct);
		Assert.DoesNotContain ("RGBA(0.930, 0.109, 0.109, 1.000)", play.Do ("show dot (0)"));
		// With the skirt pressed, dot (0) is touched twice and dot (1) once, and ct ends at 2
		// because a repeated dot counts only once.
		play.Do ("press skirt 0 0", "touch collide dot (0)", "touch collide dot (0)", "touch collide dot (1)");
		Assert.Equal (2, GameManager.Instance.ct);
	}

	[Theory]
	[InlineData ("Scene2", 0, 3)]
	[InlineData ("Scene2", 1, 4)]
	[InlineData ("Scene2", 2, -1)]
	[InlineData ("Scene5", 0, 7)]
	[InlineData ("Scene5", 1, 6)]
	[InlineData ("Scene5", -1, -1)]
	public void Play_goes_on_by_dress_count_and_nowhere_for_another_value (string scene, int dressCount, int next)
	{
		var play = new Play (scene);
		GameManager.Instance.dress_count = dressCount;
		// SceneNumber is reset to -1 so that an unmatched dress count, such as 2 in Scene2, leaves
		// it at -1 and prints no LoadingScene line.
		LoadingScene.SceneNumber = -1;
		var seen = play.Do ("click " + scene + " play", "wait 0.02");
		Assert.Equal (next, LoadingScene.SceneNumber);
		Assert.Equal (next != -1, seen.Contains ("scene LoadingScene"));
	}

	[Fact]
	public void Each_group_button_leaves_its_group_alone_shown_and_clickable ()
	{
		var play = new Play ("Scene8");
		// After btn3, cap1 is hidden with its collider off, while badge10 stays shown and
		// clickable.
		var shown = play.Do ("tap btn1", "tap btn3", "tap cap1", "tap badge10", "show cap1", "show badge10", "show GameObject1", "show GameObject5", "show btn3");
		Assert.Contains ("SpriteRenderer cap1 hidden RGBA(1.000, 1.000, 1.000, 1.000), BoxCollider off", shown);
		Assert.Contains ("SpriteRenderer badge10 shown RGBA(1.000, 1.000, 1.000, 1.000), BoxCollider on", shown);
		Assert.DoesNotContain ("cap\n", shown);
		Assert.Contains ("GameObject1: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00)\n", shown);
		Assert.Contains ("SpriteRenderer badge10 shown RGBA(1.000, 1.000, 1.000, 1.000)\n", shown);
		Assert.Contains ("tk2dButton off", shown);
	}
}
