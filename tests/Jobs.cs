/*
 * Plays the game through the command-line player, one test per stage: the menu, the loading
 * screen, the customer in Scene1, the three cloth scenes, the sewing scenes, decorating and the
 * final show. Each test builds a Play, sometimes starting at a named scene, feeds it command lines
 * with Do and searches the returned text for what show and the stubs print. A wait counts 0.02 s
 * frames, so a scene change asked for by a click takes effect only after a following wait 0.02.
 * GameManager.Instance and LoadingScene.SceneNumber are static and carry over between tests, so
 * some tests set them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/DESIGN.md, played through the player.</summary>
public class Jobs
{
	[Fact]
	public void Menu_shows_the_banner_blinks_the_eyes_moves_the_buttons_and_stops_the_plane ()
	{
		var play = new Play ();
		// wait 0.6 runs 30 frames and wait 0.5 another 25, so eye1 is seen at 0.6 s and at 1.1 s;
		// each show line lists the object's components in order, which the iTween and Animator
		// strings match.
		var seen = play.Do ("wait 0.6", "show eye1", "wait 0.5", "show eye1", "show ply-btn", "show btn1", "wait 2", "show air-plan");
		Assert.Contains ("ad: banner Top", seen);
		Assert.Contains ("eye1: active", seen);
		Assert.Contains ("eye1: inactive", seen);
		Assert.Contains ("ply-btn: active, position (0.00, 0.00, 0.00) scale (1.19, 1.19, 1.00) rotation (0.00, 0.00, 0.00), iTween scale", seen);
		Assert.Contains ("iTween scale, iTween rotate", seen);
		Assert.Contains ("iTween shake, Animator off", seen);
	}

	[Fact]
	public void Menu_buttons_open_the_game_the_store_page_and_the_makers_page ()
	{
		var play = new Play ();
		// The number after the message name reaches the play method as its one argument.
		Assert.Contains ("open https://play.google.com/store/apps/details?id=", play.Do ("click Main play 2"));
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=", play.Do ("click Main play 3"));
		// Choice 4 must open nothing and load nothing; one frame later the click sound's
		// AudioSource reports playing.
		var other = play.Do ("click Main play 4", "wait 0.02", "show clicksound");
		Assert.DoesNotContain ("open", other);
		Assert.DoesNotContain ("scene", other);
		Assert.Contains ("AudioSource playing", other);
		Assert.Contains ("scene Scene1", play.Do ("click Main play 1", "wait 0.02"));
	}

	[Fact]
	public void Background_music_lives_on_across_scene_loads ()
	{
		var play = new Play ();
		// Find returns the live object, so Assert.Same below holds only if the load kept it alive
		// instead of Find making a new one.
		var music = GameObject.Find ("bgsound");
		play.Do ("click Main play 1", "wait 0.02");
		Assert.Same (music, GameObject.Find ("bgsound"));
		Assert.Contains ("AudioSource playing", play.Do ("show bgsound"));
	}

	[Theory]
	[InlineData (0, "Main", null)]
	[InlineData (1, "Scene1", null)]
	[InlineData (2, "Scene2", "ad: interstitial")]
	[InlineData (3, "Scene3", "ad: interstitial")]
	[InlineData (4, "Scene4", "ad: interstitial")]
	[InlineData (5, "Scene5", null)]
	[InlineData (6, "Scene6", null)]
	[InlineData (7, "Scene7", null)]
	[InlineData (8, "Scene8", "ad: interstitial")]
	[InlineData (9, "Scene9", "ad: interstitial")]
	[InlineData (10, "Scene10", "ad: Unity video")]
	[InlineData (11, "Scene12", null)]
	[InlineData (12, null, null)]
	[InlineData (-1, null, null)]
	public void Loading_screen_fills_in_5_s_shows_its_ad_at_80_percent_then_loads_the_scene (int number, string scene, string ad)
	{
		LoadingScene.SceneNumber = number;
		var play = new Play ("LoadingScene");
		// 3.9 s is 195 frames: 78 percent of the 5 s fill, still short of the 80 percent point at
		// 4 s.
		var early = play.Do ("wait 3.9", "show percentageText");
		Assert.Contains ("Text \"78\"", early);
		Assert.DoesNotContain ("ad: ", early);
		// 60 more frames bring the total to 5.1 s, past both the ad point and the end of the fill.
		var late = play.Do ("wait 1.2", "show LoadingBar");
		Assert.Equal (ad != null, late.Contains ("ad: interstitial") || late.Contains ("ad: Unity video"));
		if (ad != null)
			Assert.Contains (ad, late);
		// The trailing newline pins the exact name, so scene Scene1 cannot match inside scene
		// Scene10 or scene Scene12.
		if (scene != null)
			Assert.Contains ("scene " + scene + "\n", late);
		else
			Assert.Contains ("Image fill 1.000", late);
		// Either the expected scene loads or, for 12 and -1, nothing loads and the bar ends at
		// 1.000.
		Assert.Equal (scene != null, late.Contains ("scene "));
	}

	[Fact]
	public void Customer_walks_in_hands_the_card_shows_an_outfit_and_play_keeps_it ()
	{
		var play = new Play ("Scene1");
		var walk = play.Do ("wait 1.8", "show girl");
		Assert.Contains ("ad: banner Bottom", play.Printed);
		Assert.Contains ("girl: active, position (2.16, 0.00, 0.00)", walk);
		// dress_count is 0 or 1, so the coat to show is coat1 or coat2.
		var outfit = play.Do ("wait 3.8", "show girl", "show next", "show coatload", "show coat" + (GameManager.Instance.dress_count + 1));
		Assert.Same (GameObject.Find ("arm2").transform, GameObject.Find ("card").transform.parent);
		Assert.Contains ("girl: active, position (-0.10, 0.00, 0.00)", outfit);
		Assert.Contains ("next: active, position (0.00, 2.28, 0.00)", outfit);
		Assert.Contains ("coatload: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), SpriteRenderer coat" + (GameManager.Instance.dress_count + 1) + " shown", outfit);
		var names = new[] { "coatload", "scarfload", "badgeload", "capload", "skirtload" };
		// Taken before the load so the Assert.Equal below checks that these same five objects
		// survive it.
		var kept = names.Select (GameObject.Find).ToArray ();
		Assert.Contains ("scene LoadingScene", play.Do ("click Scene1 play", "wait 0.02"));
		Assert.Equal (2, LoadingScene.SceneNumber);
		Assert.Equal (kept, names.Select (GameObject.Find));
	}

	[Fact]
	public void Customer_picks_either_coat ()
	{
		// Twenty fresh Scene1 runs, each long enough for the pick; both 0 and 1 must turn up and
		// nothing else.
		var picked = Enumerable.Range (0, 20).Select (run => {
			new Play ("Scene1").Do ("wait 3.5");
			return GameManager.Instance.dress_count;
		}).Distinct ().OrderBy (n => n);
		Assert.Equal (new[] { 0, 1 }, picked);
	}

	/// <summary>Plays the five tools in order, each when the one before has finished.</summary>
	static string Cloth (string scene, int lastDot, float chalk, float cut)
	{
		var play = new Play (scene);
		// Only shower starts enabled, so each tool is tapped after the previous one's wait; the
		// chalk and cut waits come from the caller.
		var seen = play.Do ("tap shower", "wait 8", "tap iron", "wait 4.5", "tap measuring", "wait 6", "tap chowk", "show dot (" + lastDot + ")",
			"wait " + chalk, "tap scissor", "wait " + cut, "show next", "show 4", "show wrinkles", "click " + scene + " play", "wait 0.02");
		Assert.Contains ("dot (" + lastDot + "): active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), BoxCollider on", seen);
		Assert.Contains ("next: active, position (0.00, 2.26, 0.00)", seen);
		Assert.Contains ("4: active, position (0.00, -4.52, 0.00)", seen);
		Assert.Contains ("SpriteRenderer wrinkles hidden", seen);
		return seen;
	}

	[Fact]
	public void Skirt_cloth_goes_through_the_five_tools ()
	{
		// 0 here is what sends Scene2 on to loading number 3.
		GameManager.Instance.dress_count = 0;
		Assert.Contains ("scene LoadingScene", Cloth ("Scene2", 53, 13.7f, 9.6f));
		Assert.Equal (3, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Coat_cloth_of_100_dots_goes_through_the_five_tools ()
	{
		Assert.Contains ("scene LoadingScene", Cloth ("Scene3", 99, 26.5f, 15.1f));
		Assert.Equal (5, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Coat_cloth_of_55_dots_goes_through_the_five_tools ()
	{
		Assert.Contains ("scene LoadingScene", Cloth ("Scene4", 55, 14.5f, 9.6f));
		Assert.Equal (5, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Spray_shows_the_drops_it_touches_and_the_iron_dries_them ()
	{
		var play = new Play ("Scene2");
		// Hidden leaves each drop's collider off, so before the shower is tapped the touch command
		// sends no OnTriggerEnter and drop1 stays hidden.
		Assert.Contains ("SpriteRenderer drop1 hidden", play.Do ("touch shower drop1", "show drop1"));
		Assert.Contains ("SpriteRenderer drop1 shown", play.Do ("tap shower", "touch shower drop1", "show drop1"));
		Assert.Contains ("SpriteRenderer drop2 hidden", play.Do ("wait 8", "touch shower drop2", "show drop2"));
		Assert.Contains ("SpriteRenderer drop1 hidden", play.Do ("tap iron", "touch iron drop1", "show drop1"));
	}

	[Fact]
	public void Garment_under_the_machine_stitches_while_pressed_and_goes_back_on_release ()
	{
		var play = new Play ("Scene5");
		// press puts the mouse at (100, 100) and move at (120, 90); the camera maps screen to
		// world unchanged, so the skirt moves by (20, -10).
		var pressed = play.Do ("press skirt 100 100", "move 120 90", "wait 0.1", "show skirt", "show machine", "show collide", "show stitching", "show threadonrod");
		Assert.Contains ("skirt: active, position (20.00, -10.00, 0.00)", pressed);
		Assert.Contains ("iTween shake", pressed);
		Assert.Contains ("ColliderScript on, BoxCollider on", pressed);
		Assert.Contains ("AudioSource playing", pressed);
		Assert.Contains ("Animator on", pressed);
		// Release sends OnMouseUp: the skirt returns to the origin, its shake tween is gone and
		// sound and animation stop.
		var released = play.Do ("release", "show skirt", "show machine", "show stitching", "show threadonrod");
		Assert.Contains ("skirt: active, position (0.00, 0.00, 0.00)", released);
		Assert.DoesNotContain ("iTween", released);
		Assert.Contains ("AudioSource stopped", released);
		Assert.Contains ("Animator off", released);
	}

	/// <summary>Presses the garment and touches every dot with the needle.</summary>
	static string Sew (string scene, string garment, int firstDot, int lastDot)
	{
		// ct starts at 7 so the count check below, e.g. 53 - 0 + 1 = 54 for Scene5, passes only if
		// counting starts over.
		GameManager.Instance.ct = 7;
		var play = new Play (scene);
		// The needle's collider stays off until the garment is pressed; without this every touch
		// would be skipped.
		play.Do ("press " + garment + " 0 0");
		for (int i = firstDot; i < lastDot; i++)
			play.Do ("touch collide dot (" + i + ")");
		// The newline right after the rotation means next lists only its Transform, with no tween
		// yet, before the last dot.
		Assert.Contains ("rotation (0.00, 0.00, 0.00)\n", play.Do ("show next"));
		var seen = play.Do ("touch collide dot (" + lastDot + ")", "wait 1", "show next", "show machine", "show " + garment, "show dot (" + lastDot + ")",
			"click " + scene + " play", "wait 0.02");
		Assert.Equal (lastDot - firstDot + 1, GameManager.Instance.ct);
		Assert.Contains ("next: active, position (0.00, 2.31, 0.00)", seen);
		Assert.Contains ("machine: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00)\n", seen);
		Assert.Contains (garment + ": active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), BoxCollider on\n", seen);
		Assert.Contains ("BoxCollider off, SpriteRenderer dot (" + lastDot + ") shown RGBA(0.930, 0.109, 0.109, 1.000)", seen);
		Assert.Contains ("scene LoadingScene", seen);
		return seen;
	}

	[Fact]
	public void Sewing_the_skirt_ends_at_the_54th_dot ()
	{
		GameManager.Instance.dress_count = 1;
		Sew ("Scene5", "skirt", 0, 53);
		Assert.Equal (6, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Sewing_the_coat_ends_at_the_55th_dot ()
	{
		Sew ("Scene6", "coat", 1, 55);
		Assert.Equal (9, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Sewing_the_coat_ends_at_the_100th_dot ()
	{
		Sew ("Scene7", "coat", 0, 99);
		Assert.Equal (8, LoadingScene.SceneNumber);
	}

	/// <summary>From Scene1's outfit to the scene; shows a group, puts an item in its slot, plays.</summary>
	static void Decorate (string scene)
	{
		var play = new Play ("Scene1");
		play.Do ("wait 4.6", "click Scene1 play", "wait 0.02");
		// Skips the loading screen; the load stays pending until the frame that the wait 0.02
		// below runs.
		UnityEngine.SceneManagement.SceneManager.LoadScene (scene);
		var coat = "SpriteRenderer coat" + (GameManager.Instance.dress_count + 1) + " shown";
		Assert.Contains (coat, play.Do ("wait 0.02", "show coatload"));
		Assert.Contains ("SpriteRenderer cap2 shown", play.Do ("tap btn1", "show cap2"));
		Assert.Contains ("GameObject1: active, position (0.00, 0.00, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), SpriteRenderer cap2 shown",
			play.Do ("tap cap2", "show GameObject1"));
		var body = GameObject.Find ("body");
		var coatload = GameObject.Find ("coatload");
		Assert.Contains ("scene LoadingScene", play.Do ("click " + scene + " play", "wait 0.02"));
		Assert.Equal (10, LoadingScene.SceneNumber);
		Assert.Same (body, GameObject.Find ("body"));
		Assert.NotSame (coatload, GameObject.Find ("coatload"));
		// Set-up made GameObject1 a child of body, so it now sits where body stands in Scene10;
		// 5.2 s covers the 5 s loading screen.
		Assert.Contains ("GameObject1: active, position (2.58, -1.33, 0.00) scale (1.00, 1.00, 1.00) rotation (0.00, 0.00, 0.00), SpriteRenderer cap2 shown",
			play.Do ("wait 5.2", "show GameObject1"));
		// Leaving Scene10 removes body with its children, so the GameObject1 that Find returns is
		// new and holds no cap2.
		Assert.DoesNotContain ("cap2", play.Do ("click Scene10 play", "wait 0.02", "show GameObject1"));
	}

	[Fact]
	public void Decorating_on_the_skirt_and_long_coat_path ()
	{
		Decorate ("Scene8");
	}

	[Fact]
	public void Decorating_on_the_short_coat_path ()
	{
		Decorate ("Scene9");
	}

	[Fact]
	public void Final_show_places_the_body_blinks_and_goes_home ()
	{
		var play = new Play ("Scene10");
		var seen = play.Do ("wait 0.6", "show close-eyes", "wait 4.5", "show body", "show back-body");
		Assert.Contains ("SpriteRenderer close-eyes shown", seen);
		Assert.Contains ("body: active, position (2.58, -1.33, 0.00)", seen);
		Assert.Contains ("back-body: active, position (0.00, 1.52, 0.00) scale (0.20, 0.20, 1.00)", seen);
		var music = GameObject.Find ("bgsound");
		var body = GameObject.Find ("body");
		// On the way to Main both objects are replaced, so the menu's set-up works on new ones.
		Assert.Contains ("scene Main", play.Do ("click Scene10 play", "wait 0.02"));
		Assert.NotSame (music, GameObject.Find ("bgsound"));
		Assert.NotSame (body, GameObject.Find ("body"));
	}
}
