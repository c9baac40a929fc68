/*
 * Plays the game through Host's click, tap and wait and checks Menu's static fields, PlayerPrefs,
 * Time.timeScale and the scales, positions and texts of named scene objects after each step. xUnit
 * makes a new instance for each test, so the constructor resets the statics that outlive a test
 * and rebuilds the scene before the body runs. Parallel runs are turned off because every test
 * shares the engine's static scene, clock and input. Pixel coordinates follow Host.build's layout:
 * world (x, y) is pixel (640 + 72x, 360 + 72y).
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as a player would, in the scene that example/ builds, from a fresh scene and
/// reset Menu fields. On the 1280 x 720 screen the first row of boxes (six Box) is at y 504 and
/// x 208, 352, 496, 640, 784, 928; the second row (BlueBox, OrangeBox, PinkBox, GreenBox, Bomb,
/// Bonus2x) at y 360; the third (Bonus10poins, Bonusfreez, Bonus10Sec) at y 216.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Column i sits at world x -6 + 2i, so pixel 640 + 72(-6 + 2i) = 208 + 144i; for example,
	/// column 3 is at 640.
	/// </summary>
	private static readonly float[] column = { 208, 352, 496, 640, 784, 928 };

	public GameTests()
	{
		// Every public static of Menu is a bool or an int, so a boxed false or a boxed 0 fits each
		// field.
		foreach (FieldInfo field in typeof(Menu).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			field.SetValue(null, field.FieldType == typeof(bool) ? (object)false : 0);
		}
		// Zeroed by the loop above, so it is put back to its initial three lives.
		Menu.lifes = 3;
		// A frozen, slowed, shaken or muted earlier test would otherwise leak into this one, and
		// the screen-size test leaves a 1920 x 1080 screen behind.
		Time.timeScale = 1;
		CameraShake.shake = 0;
		AudioListener.volume = 1;
		Screen.width = 1280;
		Screen.height = 720;
		Host.start();
	}

	/// <summary>
	/// Classic and Arcade sit at 0.3 and 0.7 of the width. With scale (0.2, 0.1) and the 64-pixel
	/// inset, Classic covers x 224 to 544 and y 292 to 428, so (384, 360) is its centre. The 4.6 s
	/// wait passes the 4.5 s intro, so play has started.
	/// </summary>
	private static void play(bool arcade)
	{
		Host.click(arcade ? 896 : 384, 360);
		Host.wait(4.6f);
	}

	private static Vector3 scale(string name)
	{
		return GameObject.Find(name).transform.localScale;
	}

	private static GUIText hudtext(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>();
	}

	// Start a round.
	[Fact]
	public void ArcadePlaysItsIntroZeroesTheScoreAndStartsPlay()
	{
		// Set to a nonzero score so that the check below shows the intro zeroed it.
		Menu.totalscore = 7;
		Host.click(896, 360);
		Assert.True(Menu.arcade);
		Host.wait(1.1f);
		Assert.Equal(1.934828f, scale("60secs").x, 3);
		Assert.Equal(0, Menu.totalscore);
		Host.wait(2f);
		Assert.Equal(1.241916f, scale("Go").x, 3);
		Host.wait(1.2f);
		// At 4.3 s after the click play has not started, and at 5.0 s it has; these two checks
		// bracket the 4.5 s start.
		Assert.False(Menu.gamestrat);
		Host.wait(0.7f);
		Assert.True(Menu.gamestrat);
		Assert.Equal(0.15f, scale("TimeBG").x, 3);
		Assert.Equal(0, scale("LIfe1").x);
	}

	[Fact]
	public void ClassicPlaysReadyStadyGoAndShowsThreeLives()
	{
		Host.click(384, 360);
		Assert.True(Menu.classic);
		Host.wait(1f);
		Assert.Equal(2.615152f, scale("ready").x, 3);
		Host.wait(1.3f);
		Assert.Equal(2.580803f, scale("stady").x, 3);
		Host.wait(2.9f);
		Assert.True(Menu.gamestrat);
		Assert.Equal(0.04f, scale("LIfe3").x, 3);
		Assert.Equal(0, scale("TimeBG").x);
	}

	// Smash a box.
	[Theory]
	[InlineData("Box", 208, 504, "particle(Clone)")]
	[InlineData("BlueBox", 208, 360, "blueparticals(Clone)")]
	[InlineData("OrangeBox", 352, 360, "orangeparticals(Clone)")]
	[InlineData("PinkBox", 496, 360, "pinkparticals(Clone)")]
	[InlineData("GreenBox", 640, 360, "greenparticals(Clone)")]
	public void ATouchSmashesABox(string tag, float x, float y, string particles)
	{
		play(true);
		// The lifetime count lives in PlayerPrefs.txt across runs, so the test compares against
		// the value read just before the tap.
		int lifetime = PlayerPrefs.GetInt("BoxHit");
		GameObject box = GameObject.Find(tag);
		// The box's own Transform comes first, and Skip(1) leaves its two piece children. They are
		// collected before the tap, which detaches them from the box.
		Transform[] pieces = box.GetComponentsInChildren<Transform>().Skip(1).ToArray();
		Host.tap(x, y);
		Assert.Equal(1, Menu.totalscore);
		Assert.Equal(lifetime + 1, PlayerPrefs.GetInt("BoxHit"));
		Assert.False(box.GetComponent<Collider>().enabled);
		Assert.Equal(2, pieces.Length);
		Assert.All(pieces, p => Assert.True(p.parent == null && p.GetComponent<Rigidbody>() != null));
		Assert.NotNull(GameObject.Find(particles));
		Host.wait(2.2f);
		Assert.Equal("1", hudtext("footerscore").text);
		// Two seconds after the hit, the smashed box is still the one Find returns; by 2.4 s Find
		// no longer returns it.
		Assert.Same(box, GameObject.Find(tag));
		Host.wait(0.2f);
		Assert.NotSame(box, GameObject.Find(tag));
	}

	[Fact]
	public void ATouchBeforePlayStartsCountsNothing()
	{
		Host.click(896, 360);
		Host.wait(1f);
		// At 1 s into the intro, play has not started, so the tap on the first Box counts nothing.
		Host.tap(208, 504);
		Host.wait(1f);
		Assert.Equal(0, Menu.totalscore);
		Assert.True(GameObject.Find("Box").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void AnUntaggedHitLogsMissingAndCountsNothing()
	{
		play(true);
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// World y = (650 - 360) / 72 ≈ 4.0 is above every row of boxes. The ray therefore meets
		// only the backdrop at z 10, which keeps the default tag.
		Host.tap(640, 650);
		Console.SetOut(console);
		Assert.Contains("missing", log.ToString());
		Assert.Equal(0, Menu.totalscore);
	}

	// Combo.
	[Theory]
	[InlineData(2, 0)]
	[InlineData(3, 3)]
	[InlineData(4, 4)]
	[InlineData(5, 5)]
	[InlineData(7, 6)]
	public void ARunOfHitsAddsItsComboWhenItEnds(int hits, int bonus)
	{
		play(true);
		for (int i = 0; i < hits; i++)
		{
			// Past six hits the taps wrap to the second row: hit 7 lands on BlueBox. The expected
			// combo object is named after min(hits, 6), so 7 hits look for combo6.
			Host.tap(column[i % 6], i < 6 ? 504 : 360);
		}
		Assert.Equal(hits, Menu.totalscore);
		Host.wait(0.6f);
		Assert.Equal(hits + bonus, Menu.totalscore);
		Assert.Equal(bonus > 0, GameObject.Find("combo" + Math.Min(hits, 6) + "(Clone)") != null);
	}

	[Fact]
	public void HitsMoreThanThirtyFramesApartMakeSeparateRuns()
	{
		play(true);
		Host.tap(208, 504);
		Host.tap(352, 504);
		// 0.55 s is Math.Round(33.0) = 33 frames, so the third hit starts a new run. Neither run
		// reaches three hits, and the score stays at 3.
		Host.wait(0.55f);
		Host.tap(496, 504);
		Host.wait(1f);
		Assert.Equal(3, Menu.totalscore);
	}

	// Bomb.
	[Fact]
	public void AClassicBombEndsTheRound()
	{
		play(false);
		// The Bomb is column 4 of the second row: world (2, 0), which is pixel (784, 360).
		Host.tap(784, 360);
		Assert.False(Menu.gamestrat);
		Assert.True(Menu.gameover);
		Assert.True(CameraShake.shake > 0);
		Host.wait(0.6f);
		Assert.Equal(0, scale("Pause").x);
		Assert.Equal(0, scale("LIfe1").x);
		Assert.NotNull(GameObject.Find("whitesplash"));
	}

	[Theory]
	[InlineData(12, 2)]
	[InlineData(9, 9)]
	public void AnArcadeBombTakesTenPointsWhenThereAreTenAndShakes(int before, int after)
	{
		play(true);
		Menu.totalscore = before;
		Host.tap(784, 360);
		Assert.Equal(after, Menu.totalscore);
		Assert.True(Menu.gamestrat);
		Assert.True(CameraShake.shake > 0);
		Host.wait(2f);
		Assert.Equal(0, CameraShake.shake);
	}

	// Bonus pickups.
	[Fact]
	public void Bonus2xDoublesEachHitForTenSecondsWithItsBanner()
	{
		play(true);
		Host.tap(928, 360);
		Host.tap(208, 504);
		Assert.Equal(2, Menu.totalscore);
		Host.wait(5f);
		Assert.Equal(0.8f, GameObject.Find("bonus2xdisplay").transform.position.y, 2);
		// 5 + 5.1 s after the pickup the doubling has ended, so this hit adds only 1.
		Host.wait(5.1f);
		Host.tap(352, 504);
		Assert.Equal(3, Menu.totalscore);
		// A second 2x, picked up after the first ended, lasts its own ten seconds.
		Menu.forbonus2x = true;
		Host.wait(3f);
		Host.tap(496, 504);
		Assert.Equal(5, Menu.totalscore);
	}

	[Fact]
	public void Bonus10poinsAddsTenWithAParticlePop()
	{
		play(true);
		Host.tap(208, 216);
		Assert.Equal(10, Menu.totalscore);
		Host.wait(0.1f);
		Assert.NotNull(GameObject.Find("popparticals"));
		Host.wait(0.8f);
		Assert.Null(GameObject.Find("popparticals"));
	}

	[Fact]
	public void BonusfreezHalvesTheSpeedForTenSecondsOfGameTime()
	{
		play(true);
		Host.tap(352, 216);
		Assert.Equal(0.5f, Time.timeScale);
		// Step scales deltaTime and the clock by timeScale, so at 0.5 ten seconds of game time
		// take twenty seconds of waits. The freeze holds at 19.8 s and is over by 20.2 s.
		Host.wait(19.8f);
		Assert.Equal(0.5f, Time.timeScale);
		Host.wait(0.4f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Bonus10SecAddsFiveSecondsToTheClock()
	{
		play(true);
		float before = InGameGUI.timer;
		Host.tap(496, 216);
		Host.wait(Host.frame);
		Assert.Equal(before + 5 - 2 * Host.frame * 0.99f, InGameGUI.timer, 3);
	}

	// Camera shake.
	[Fact]
	public void TheCameraShakesAboutItsRestPositionAndReturns()
	{
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 rest = camera.position;
		// The shake is started directly, with no round running.
		CameraShake.shake = 0.5f;
		Host.wait(0.2f);
		Assert.NotEqual(rest, camera.position);
		Host.wait(0.4f);
		Assert.Equal(rest, camera.position);
	}

	// Arcade clock.
	[Fact]
	public void TheArcadeClockCountsDownAndEndsTheRoundAtZero()
	{
		Host.click(896, 360);
		Assert.Equal("01:00", hudtext("footertime").text);
		Host.wait(4.6f);
		Assert.Equal("00:59", hudtext("footertime").text);
		// 4.6 s + 30 s after the click shows 00:30, so the clock runs only once play has started.
		Host.wait(30f);
		Assert.Equal("00:30", hudtext("footertime").text);
		Host.wait(31f);
		Assert.True(Menu.gameover);
		Assert.False(Menu.gamestrat);
		Assert.NotNull(GameObject.Find("whitesplash"));
		// After the round ends, the shown time must not change.
		string shown = hudtext("footertime").text;
		Host.wait(1f);
		Assert.Equal(shown, hudtext("footertime").text);
		Assert.Equal(0, scale("TimeBG").x);
	}

	// Life icons.
	[Fact]
	public void EachLostLifeShrinksAWhiteIconAndGrowsARedOne()
	{
		play(false);
		Host.wait(1f);
		// Lives are set directly. Each 1.1 s wait lets the icon tweens finish before the scales
		// are read.
		Menu.lifes = 2;
		Host.wait(1.1f);
		Assert.Equal(0, scale("LIfe1").x);
		Assert.Equal(0.04f, scale("LIfe1red").x, 3);
		Menu.lifes = 1;
		Host.wait(1.1f);
		Assert.Equal(0, scale("LIfe2").x);
		Assert.Equal(0.08f, scale("LIfe2red").y, 3);
		Menu.lifes = 0;
		Host.wait(1.1f);
		Assert.Equal(0, scale("LIfe3").x);
		Assert.Equal(0.04f, scale("LIfe1red").x, 3);
	}

	// Pause.
	[Fact]
	public void PauseStopsTimeAndPlayLetsItRun()
	{
		play(true);
		// Saved before Pause is pressed; Pause reads it and sets the volume to 0.
		PlayerPrefs.SetString("Sound", "Off");
		// Pause sits at 0.5102944 x 1280 ≈ 653 and 0.9464558 x 720 ≈ 681.
		Host.click(653, 681);
		Assert.Null(GameObject.Find("TouchTrail"));
		Assert.Equal(0, AudioListener.volume);
		Host.wait(0.6f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0.29f, scale("PauseBG").x, 3);
		string shown = hudtext("footertime").text;
		Host.wait(2f);
		Assert.Equal(shown, hudtext("footertime").text);
		PlayerPrefs.SetString("Sound", "On");
		// PausePlay is at 0.35 x 1280 = 448 and 0.3 x 720 = 216.
		Host.click(448, 216);
		Assert.NotNull(GameObject.Find("TouchTrail"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Host.wait(1.1f);
		Assert.NotEqual(shown, hudtext("footertime").text);
		// Play pressed before the pause has stopped time still lets it run.
		Host.click(653, 681);
		Host.click(448, 216);
		Host.wait(0.6f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MoreGamesGoesHomeWhereAModeStartsAgain()
	{
		play(true);
		Host.click(653, 681);
		Host.wait(0.6f);
		InGameGUI hud = GameObject.Find("HUD").GetComponent<InGameGUI>();
		// More games is at 0.65 x 1280 = 832. A different InGameGUI afterwards shows that the
		// scene was rebuilt at the end of that frame.
		Host.click(832, 216);
		Assert.False(Menu.arcade);
		Assert.Equal(1, Time.timeScale);
		Assert.NotSame(hud, GameObject.Find("HUD").GetComponent<InGameGUI>());
		Host.click(384, 360);
		Assert.True(Menu.classic);
		Host.wait(4.6f);
		Assert.True(Menu.gamestrat);
	}

	// Screen layout.
	[Fact]
	public void TheHudFollowsTheScreenSize()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		Host.start();
		// One frame lets the scripts size the HUD. The expected 96-pixel inset is 1.5 times
		// Host.build's 64, the same ratio as 1920 / 1280.
		Host.wait(Host.frame);
		Assert.Equal(64, hudtext("footerscore").fontSize);
		Assert.Equal(48, hudtext("footertime").fontSize);
		Assert.Equal(new Rect(-48, -48, 96, 96), GameObject.Find("Pause").guiTexture.pixelInset);
		Assert.Equal(new Rect(-960, -540, 1920, 1080), GameObject.Find("HUD").GetComponent<InGameGUI>().whitesplash.guiTexture.pixelInset);
	}
}
