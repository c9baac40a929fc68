/*
 * Drives the in-game HUD for both arcade and classic modes. Each frame it polls one-shot flags on
 * the static Menu class, plays the matching iTween animations or particle bursts, and clears each
 * flag once it has been handled. Start must run first: it caches scene objects found by name,
 * hides the splash and particles, and resizes the GUITextures under this object to the screen
 * width. ForGuiAnimation plays the round intro, and 4.5 s later forfooter sets Menu.gamestrat,
 * which lets timerdisplay run the arcade clock down. When the clock passes zero it sets gameover
 * and forfooterout, and FooterOut plus forwhite then clear the HUD.
 */
using System;
using UnityEngine;

public class InGameGUI : MonoBehaviour
{
	private void Start()
	{
		Debug.Log("In Game Page");
		// timer is static and so outlives a scene reload; resetting it here keeps a new round from
		// starting with the last round's leftover time.
		InGameGUI.timer = 60f;
		Debug.Log(InGameGUI.timer);
		this.playguitexture = this.PlayGUI.transform.GetComponentsInChildren<GUITexture>();
		// GetComponentsInChildren also returns a GUITexture on this object itself;
		// resolutionIndependent resizes every texture in this list.
		this.allscreens = base.transform.GetComponentsInChildren<GUITexture>();
		// Font sizes follow screen width with integer division: on a 1280 px wide screen the score
		// is 42 and the timer 32.
		this.score.fontSize = Screen.width / 30;
		this.timertext.fontSize = Screen.width / 40;
		this.popparticals.SetActive(false);
		this.popparticalstime.SetActive(false);
		// GameObject.Find only finds active objects, so the splash must be looked up before it is
		// deactivated; forwhite later reactivates it through this cached reference.
		this.whitesplash = GameObject.Find("whitesplash");
		this.whitesplash.SetActive(false);
		// These four are found by name, so they must exist and be active when the scene starts, or
		// ForGuiAnimation and FooterOut get null objects.
		this.footertextmainposs = GameObject.Find("footerscoremainposs");
		this.footertexttopposs = GameObject.Find("footerscoretopposs");
		this.footerscore = GameObject.Find("footerscore");
		this.footertime = GameObject.Find("footertime");
		this.resolutionIndependent();
	}

	private void Update()
	{
		// Clicks are polled every frame, even while paused, because Update keeps running when
		// Time.timeScale is 0; that is what lets the Play button work.
		if (Input.GetMouseButtonDown(0))
		{
			this.MouseClick(Input.mousePosition);
		}
		// Life icons only react while the round is running. At lifes 2 LIfe1 shrinks and LIfe1red
		// springs in after 0.5 s, and at 1 the same happens for LIfe2. At 0, LIfe3 and LIfe2red
		// shrink away. The iTween check keeps a second tween from being stacked on an object each
		// frame while one is still running there.
		if (!Menu.gameover)
		{
			if (Menu.lifes == 2 && GameObject.Find("LIfe1").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe1").gameObject, iTween.Hash(new object[]
				{
					"x",
					0,
					"y",
					0,
					"time",
					0.5,
					"delay",
					0.01,
					"easetype",
					"easeInBack"
				}));
			}
			if (Menu.lifes == 2 && GameObject.Find("LIfe1red").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe1red").gameObject, iTween.Hash(new object[]
				{
					"x",
					0.04,
					"y",
					0.08,
					"time",
					0.5,
					"delay",
					0.5,
					"easetype",
					"spring"
				}));
			}
			if (Menu.lifes == 1 && GameObject.Find("LIfe2").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe2").gameObject, iTween.Hash(new object[]
				{
					"x",
					0,
					"y",
					0,
					"time",
					0.5,
					"delay",
					0.01,
					"easetype",
					"easeInBack"
				}));
			}
			if (Menu.lifes == 1 && GameObject.Find("LIfe2red").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe2red").gameObject, iTween.Hash(new object[]
				{
					"x",
					0.04,
					"y",
					0.08,
					"time",
					0.5,
					"delay",
					0.5,
					"easetype",
					"spring"
				}));
				Debug.Log("Life2Red H");
			}
			if (Menu.lifes == 0 && GameObject.Find("LIfe3").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe3").gameObject, iTween.Hash(new object[]
				{
					"x",
					0,
					"y",
					0,
					"time",
					0.5,
					"delay",
					0.01,
					"easetype",
					"spring"
				}));
			}
			if (Menu.lifes == 0 && GameObject.Find("LIfe2red").GetComponent<iTween>() == null)
			{
				iTween.ScaleTo(GameObject.Find("LIfe2red").gameObject, iTween.Hash(new object[]
				{
					"x",
					0,
					"y",
					0,
					"time",
					0.5,
					"delay",
					0.01,
					"easetype",
					"spring"
				}));
				Debug.Log("Life2Red H");
			}
		}
		// timerdisplay also needs Menu.gamestrat, so the clock stays still during the intro.
		if (Menu.arcade)
		{
			this.timerdisplay();
		}
		// Time bonus: adds 5 s to the shared clock and shows the time particles for 0.8 s;
		// clearing the flag makes it apply once.
		if (Menu.for10secbonus)
		{
			InGameGUI.timer += 5;
			this.popparticalstime.SetActive(true);
			base.Invoke("fortimedeactive", 0.8f);
			Menu.for10secbonus = false;
		}
		// Only freezdestroy puts Time.timeScale back to 1, 10 s later. Invoke counts scaled time,
		// so this wait stretches while time runs slow and does not advance at all at timeScale 0.
		if (Menu.fortimefreez)
		{
			base.Invoke("freezdestroy", 10f);
			Menu.fortimefreez = false;
		}
		// Queued once per bonus, so no stale forbonus2x call can end a later one early.
		if (Menu.forbonus2x && !base.IsInvoking("forbonus2x"))
		{
			// Slides the 2x badge down to bonusmainposs; forbonus2x slides it back up and clears
			// the flag.
			iTween.MoveTo(this.bonus2xdisplay.gameObject, iTween.Hash(new object[]
			{
				"y",
				this.bonusmainposs.transform.position.y,
				"time",
				1f,
				"delay",
				0.01f,
				"easetype",
				"easeOutQuint"
			}));
			base.Invoke("forbonus2x", 10f);
		}
		// Point bonus: shows the pop particles for 0.8 s.
		if (Menu.for10points)
		{
			this.popparticals.SetActive(true);
			base.Invoke("popparticaldeactive", 0.8f);
			Menu.for10points = false;
		}
		// timerdisplay sets this flag when the clock runs out, and it runs earlier in this Update,
		// so the HUD exit and white flash start in the same frame.
		if (Menu.forfooterout)
		{
			this.FooterOut();
			print("ffgfggfgfgfg");
			this.forwhite();
			Menu.forfooterout = false;
		}
		// The score text is rewritten every frame from the shared total, so it shows 0 right after
		// forGUI resets it.
		this.score.text = Menu.totalscore.ToString();
		// Starts a round: queues the intro timeline and zeroes the score; play itself begins 4.5 s
		// later, when forfooter sets gamestrat.
		if (Menu.forGUI)
		{
			this.ForGuiAnimation();
			Menu.totalscore = 0;
			Menu.forGUI = false;
		}
	}

	/// <summary>
	/// Hit-tests a click, in screen pixels, against the pause GUITextures. The three checks are
	/// separate ifs, and pauseactive decides which of them can fire.
	/// </summary>
	private void MouseClick(Vector2 position)
	{
		if (!Menu.gameover)
		{
			if (GameObject.Find("Pause").guiTexture.GetScreenRect().Contains(position) && !this.pauseactive)
			{
				// A GUITexture's position is in viewport units, so 20 puts the Pause button far
				// off screen while the panel is open; the Play branch moves it back.
				GameObject.Find("Pause").transform.position = new Vector3(20f, 20f, 20f);
				GameObject.Find("AllPages").SendMessage("OffMyTouchTrail");
				if (PlayerPrefs.GetString("Sound") == "Off")
				{
					AudioListener.volume = 0f;
				}
				this.Pausein();
				// Time stops 0.5 s later rather than now, so the 0.4 s PausePlay spring, which
				// runs on scaled time, can finish first.
				base.Invoke("forPause", 0.5f);
			}
			if (GameObject.Find("PausePlay").guiTexture.GetScreenRect().Contains(position) && this.pauseactive)
			{
				GameObject.Find("AllPages").SendMessage("OnMyTouchTrail");
				// A Play within 0.5 s of Pause drops the pending forPause, which would stop time again.
				base.CancelInvoke("forPause");
				this.Pauseout();
				GameObject.Find("Pause").transform.position = new Vector3(0.5102944f, 0.9464558f, 1f);
				Time.timeScale = 1f;
				if (PlayerPrefs.GetString("Sound") == "On")
				{
					AudioListener.volume = 1f;
				}
			}
			if (GameObject.Find("PauseMoregams").guiTexture.GetScreenRect().Contains(position) && this.pauseactive)
			{
				Debug.Log("Moregame Change to Home");
				// Time.timeScale and the static Menu mode flags survive the reload. They are reset
				// here, or the reloaded scene would open frozen and still in the old mode.
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1f;
				Menu.arcade = false;
				Menu.classic = false;
			}
		}
	}

	/// <summary>
	/// Opens the pause panel. It sets pauseactive, which routes later clicks to Play and the reload
	/// button. Each part snaps to full size at once (time 0), except PausePlay, which springs in
	/// over 0.4 s.
	/// </summary>
	private void Pausein()
	{
		this.pauseactive = true;
		iTween.ScaleTo(GameObject.Find("PauseBG").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.29,
			"y",
			0.29,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"spring"
		}));
		iTween.ScaleTo(GameObject.Find("PauseTitle").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.21,
			"y",
			0.08,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"spring"
		}));
		iTween.ScaleTo(GameObject.Find("Pausesound").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.079,
			"y",
			0.115,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"spring"
		}));
		iTween.ScaleTo(GameObject.Find("PauseMoregams").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.079,
			"y",
			0.115,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"spring"
		}));
		iTween.ScaleTo(GameObject.Find("PausePlay").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.079,
			"y",
			0.115,
			"time",
			0.4,
			"delay",
			0,
			"easetype",
			"spring"
		}));
	}

	/// <summary>
	/// Closes the panel by snapping every part to scale 0 and clearing pauseactive, so only the
	/// Pause button answers clicks again.
	/// </summary>
	private void Pauseout()
	{
		this.pauseactive = false;
		iTween.ScaleTo(GameObject.Find("PauseBG").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"easeInBack"
		}));
		iTween.ScaleTo(GameObject.Find("PauseTitle").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"easeInBack"
		}));
		iTween.ScaleTo(GameObject.Find("Pausesound").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"easeInBack"
		}));
		iTween.ScaleTo(GameObject.Find("PauseMoregams").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"easeInBack"
		}));
		iTween.ScaleTo(GameObject.Find("PausePlay").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0,
			"delay",
			0,
			"easetype",
			"easeInBack"
		}));
	}

	/// <summary>
	/// Runs 0.5 s after Pausein and freezes play until Play or the reload sets timeScale back to 1.
	/// </summary>
	private void forPause()
	{
		Time.timeScale = 0f;
	}

	private void forwhite()
	{
		this.whitesplash.SetActive(true);
		// Centres the splash at once and then fades it out. forwhiteactive resets it 1.5 s later; the
		// "dealy" key is no iTween key, and as a 1.98 s delay it would centre the splash after that.
		iTween.MoveTo(this.whitesplash.gameObject, iTween.Hash(new object[]
		{
			"x",
			0.5,
			"time",
			0.01f,
			"dealy",
			1.98f,
			"easetype",
			"easeOutQuint"
		}));
		iTween.FadeTo(this.whitesplash.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1f,
			"delay",
			0.2f,
			"easetype",
			"easeOutQuint"
		}));
		base.Invoke("forwhiteactive", 1.5f);
	}

	/// <summary>
	/// Runs 1.5 s after forwhite. It moves the splash off the left edge (x -1 in viewport units)
	/// and restores full alpha, so the next forwhite starts from an opaque splash. The splash
	/// object stays active.
	/// </summary>
	private void forwhiteactive()
	{
		iTween.MoveTo(this.whitesplash.gameObject, iTween.Hash(new object[]
		{
			"x",
			-1,
			"time",
			0.001f,
			"delay",
			0.01f,
			"easetype",
			"easeOutQuint"
		}));
		iTween.FadeTo(this.whitesplash.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.2f,
			"delay",
			0.03f,
			"easetype",
			"easeOutQuint"
		}));
	}

	/// <summary>
	/// Runs 0.8 s after a time bonus to hide its particles.
	/// </summary>
	private void fortimedeactive()
	{
		this.popparticalstime.SetActive(false);
	}

	private void popparticaldeactive()
	{
		this.popparticals.SetActive(false);
	}

	private void freezdestroy()
	{
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Ends the 2x bonus: clearing the flag lets Update start a new one, and the badge slides up to
	/// bonusupposs.
	/// </summary>
	private void forbonus2x()
	{
		Menu.forbonus2x = false;
		iTween.MoveTo(this.bonus2xdisplay.gameObject, iTween.Hash(new object[]
		{
			"y",
			this.bonusupposs.transform.position.y,
			"time",
			1f,
			"delay",
			0.01f,
			"easetype",
			"easeOutQuint"
		}));
	}

	private void timerdisplay()
	{
		if (this.timertext != null && Menu.gamestrat && Menu.arcade)
		{
			// The clock counts at 0.99 of scaled time, so 60 s lasts about 60.6 s at timeScale 1
			// and stands still while paused.
			InGameGUI.timer -= Time.deltaTime * 0.99f;
			// countDownSeconds is never assigned, so it stays 0 and restSeconds is simply -timer.
			InGameGUI.restSeconds = this.countDownSeconds - InGameGUI.timer;
			if (InGameGUI.timer < 0f)
			{
				// Clearing gamestrat stops further countdown. gameover stops the life icons and
				// click handling, and Update handles forfooterout later in this same frame.
				InGameGUI.revtime = 0;
				Menu.gamestrat = false;
				Menu.gameover = true;
				Menu.forfooterout = true;
				print("timer zeroooo");
			}
			if (InGameGUI.restSeconds == 60f)
			{
				print("One Minute Left");
			}
			// Example: timer 42.3 gives restSeconds -42.3, which CeilToInt rounds toward zero to
			// -42. Seconds are |-42 % 60| = 42 and minutes |-42 / 60| = 0, shown as 00:42. Abs is
			// needed because the value is negative.
			InGameGUI.roundedRestSeconds = Mathf.CeilToInt(InGameGUI.restSeconds);
			this.displaySeconds = Math.Abs(InGameGUI.roundedRestSeconds % 60);
			this.displayMinutes = Math.Abs(InGameGUI.roundedRestSeconds / 60);
			this.timertext.text = string.Format("{0:00}:{1:00}", this.displayMinutes, this.displaySeconds);
		}
	}

	/// <summary>
	/// Plays the round intro as one timeline of delayed tweens. In arcade mode, 60secs shows from
	/// 0.4 s to 1.7 s and Go from 2.4 s to 4 s. In classic mode, ready, stady and Go appear in
	/// turn, then the three lives at 4.3, 4.4 and 4.5 s. In both modes Pause comes in at 4 s and
	/// the score and footer at 4.3 s.
	/// </summary>
	private void ForGuiAnimation()
	{
		iTween.ScaleTo(GameObject.Find("Pause").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.055,
			"y",
			0.086,
			"time",
			0.5,
			"delay",
			4,
			"easetype",
			"spring"
		}));
		iTween.ScaleTo(GameObject.Find("ScoreBG").gameObject, iTween.Hash(new object[]
		{
			"x",
			0.15,
			"y",
			0.065,
			"time",
			0.5,
			"delay",
			4.3f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.footerscore.gameObject, iTween.Hash(new object[]
		{
			"y",
			this.footertextmainposs.transform.position.y,
			"time",
			0.5,
			"delay",
			4.3f,
			"easetype",
			"easeOutQuint"
		}));
		if (Menu.arcade)
		{
			iTween.MoveTo(this.footertime.gameObject, iTween.Hash(new object[]
			{
				"y",
				this.footertextmainposs.transform.position.y,
				"time",
				0.5,
				"delay",
				4.3f,
				"easetype",
				"easeOutQuint"
			}));
			iTween.ScaleTo(GameObject.Find("TimeBG").gameObject, iTween.Hash(new object[]
			{
				"x",
				0.15,
				"y",
				0.068,
				"time",
				0.5,
				"delay",
				4.3f,
				"easetype",
				"spring"
			}));
			// Two ScaleTo calls on the same object: the second one's delay begins after the first
			// has ended, so the object grows and then shrinks.
			iTween.ScaleTo(GameObject.Find("60secs").gameObject, iTween.Hash(new object[]
			{
				"x",
				1.934828,
				"y",
				1.934828,
				"z",
				1.934828,
				"time",
				0.6,
				"delay",
				0.4,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("60secs").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"z",
				0,
				"time",
				0.5,
				"delay",
				1.7,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("Go").gameObject, iTween.Hash(new object[]
			{
				"x",
				1.241916,
				"y",
				0.8667542,
				"z",
				0.01058368,
				"time",
				0.5,
				"delay",
				2.4,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("Go").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"z",
				0,
				"time",
				0.5,
				"delay",
				4,
				"easetype",
				"spring"
			}));
		}
		if (Menu.classic)
		{
			iTween.ScaleTo(GameObject.Find("ready").gameObject, iTween.Hash(new object[]
			{
				"x",
				2.615152,
				"y",
				0.8570342,
				"z",
				0.02099531,
				"time",
				0.5,
				"delay",
				0.4,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("ready").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"z",
				0,
				"time",
				0.5,
				"delay",
				1.2,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("stady").gameObject, iTween.Hash(new object[]
			{
				"x",
				2.580803,
				"y",
				0.7242378,
				"z",
				0.02099531,
				"time",
				0.5,
				"delay",
				1.7,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("stady").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"z",
				0,
				"time",
				0.5,
				"delay",
				2.4,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("Go").gameObject, iTween.Hash(new object[]
			{
				"x",
				1.241916,
				"y",
				0.8667542,
				"z",
				0.01058368,
				"time",
				0.5,
				"delay",
				2.9,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("Go").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"z",
				0,
				"time",
				0.5,
				"delay",
				4,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe1").gameObject, iTween.Hash(new object[]
			{
				"x",
				0.04,
				"y",
				0.08,
				"time",
				0.5,
				"delay",
				4.3f,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe2").gameObject, iTween.Hash(new object[]
			{
				"x",
				0.04,
				"y",
				0.08,
				"time",
				0.5,
				"delay",
				4.4f,
				"easetype",
				"spring"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe3").gameObject, iTween.Hash(new object[]
			{
				"x",
				0.04,
				"y",
				0.08,
				"time",
				0.5,
				"delay",
				4.5f,
				"easetype",
				"spring"
			}));
		}
		// gamestrat turns on as the last classic life icon starts to grow; until then the arcade
		// clock does not move.
		base.Invoke("forfooter", 4.5f);
	}

	private void forfooter()
	{
		Menu.gamestrat = true;
	}

	/// <summary>
	/// Sends the HUD away: Pause and the score background shrink, the footer texts rise to
	/// footertexttopposs, and in classic mode every life icon, white and red, shrinks. for2ndlife
	/// shrinks LIfe2red a second time 0.8 s later.
	/// </summary>
	private void FooterOut()
	{
		print("footerOut");
		iTween.ScaleTo(GameObject.Find("Pause").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.5,
			"delay",
			0.01,
			"easetype",
			"easeInBack"
		}));
		iTween.ScaleTo(GameObject.Find("ScoreBG").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.5,
			"delay",
			0.01f,
			"easetype",
			"easeInBack"
		}));
		iTween.MoveTo(this.footerscore.gameObject, iTween.Hash(new object[]
		{
			"y",
			this.footertexttopposs.transform.position.y,
			"time",
			0.5,
			"delay",
			0.01f,
			"easetype",
			"easeOutQuint"
		}));
		if (Menu.arcade)
		{
			iTween.MoveTo(this.footertime.gameObject, iTween.Hash(new object[]
			{
				"y",
				this.footertexttopposs.transform.position.y,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeOutQuint"
			}));
			iTween.ScaleTo(GameObject.Find("TimeBG").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
		}
		if (Menu.classic)
		{
			iTween.ScaleTo(GameObject.Find("LIfe1").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe2").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe3").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
			Debug.Log("Life2Red H");
			iTween.ScaleTo(GameObject.Find("LIfe1red").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
			iTween.ScaleTo(GameObject.Find("LIfe2red").gameObject, iTween.Hash(new object[]
			{
				"x",
				0,
				"y",
				0,
				"time",
				0.5,
				"delay",
				0.01f,
				"easetype",
				"easeInBack"
			}));
			base.Invoke("for2ndlife", 0.8f);
		}
	}

	/// <summary>
	/// Runs 0.8 s after FooterOut, once its 0.5 s tweens are over, and shrinks LIfe2red to scale 0
	/// again.
	/// </summary>
	private void for2ndlife()
	{
		Debug.Log("Life2Red H");
		iTween.ScaleTo(GameObject.Find("LIfe2red").gameObject, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			0.5,
			"delay",
			0.01,
			"easetype",
			"spring"
		}));
	}

	private void resolutionIndependent()
	{
		foreach (GUITexture gui in this.allscreens)
		{
			// Textures tagged bg stretch to fill the screen, centred; all others scale with screen
			// width only and so keep their aspect ratio.
			if (gui.gameObject.tag != "bg")
			{
				// After buttoncalculations, ydashval is 1280 / w and zval is 1280 / h, because the
				// 480 cancels out. The inset becomes Screen.width * w / 1280 by Screen.width * h /
				// 1280, centred on the texture. Example: a 128x64 inset on a 640 px wide screen
				// gives ydashval 10 and zval 20, so the inset is (-32, -16, 64, 32).
				this.buttoncalculations(gui.pixelInset.width, gui.pixelInset.height, 1280f, 480f);
				gui.pixelInset = new Rect(-Screen.width / this.ydashval / 2f, -Screen.width / this.zval / 2f, Screen.width / this.ydashval, Screen.width / this.zval);
			}
			else
			{
				gui.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
			}
		}
	}

	private void xfun(float buttonwidth, float buttonheight)
	{
		this.xval = buttonwidth / buttonheight;
	}

	private void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		this.xdashval = buttonwidth * minscreen / pageres;
	}

	private void ydashfun(float minscreen, float xdashval)
	{
		this.ydashval = minscreen / xdashval;
	}

	private void zfun()
	{
		this.zval = this.xval * this.ydashval;
	}

	/// <summary>
	/// Order matters: ydashfun reads xdashval, and zfun reads xval and ydashval, so each step must
	/// run after the ones before it. A zero width or height makes these values non-finite.
	/// </summary>
	private void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		this.xfun(buttonwidth, buttonheight);
		this.xdashfun(buttonwidth, pageres, minscreen);
		this.ydashfun(minscreen, this.xdashval);
		this.zfun();
	}

	public GameObject PlayGUI;

	private GUITexture[] playguitexture;

	private GUITexture[] allscreens;

	public GUIText score;

	public GUIText timertext;

	public static int startTime;

	/// <summary>
	/// Shared countdown in seconds: set to 60 in Start, raised by 5 per time bonus and lowered by
	/// timerdisplay.
	/// </summary>
	public static float timer;

	public static int revtime;

	public static int time_to_complete;

	public GUITexture life1;

	public GUITexture life2;

	public GUITexture life3;

	public GameObject bonusmainposs;

	public GameObject bonusupposs;

	public GameObject bonus2xdisplay;

	public GameObject popparticals;

	public GameObject popparticalstime;

	/// <summary>
	/// Whatever is set here is replaced in Start by the result of GameObject.Find("whitesplash").
	/// </summary>
	public GameObject whitesplash;

	/// <summary>
	/// Scratch values for resolutionIndependent, recomputed for each texture by buttoncalculations.
	/// </summary>
	private float xval;

	private float xdashval;

	private float ydashval;

	private float zval;

	private GameObject footertextmainposs;

	private GameObject footertexttopposs;

	private GameObject footerscore;

	private GameObject footertime;

	/// <summary>
	/// True while the pause panel is open; Pausein sets it and Pauseout clears it.
	/// </summary>
	private bool pauseactive;

	public Camera camess;

	public static float restSeconds;

	public static int roundedRestSeconds;

	private int countDownSeconds;

	private int displaySeconds;

	private int displayMinutes;
}
