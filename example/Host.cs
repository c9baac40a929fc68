using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does Unity's part for the game: builds its scene in code, as the scene file and the inspector
/// would (the art is blank), and turns a player's clicks, taps and waits into frames of 1/60 s.
/// </summary>
public static class Host
{
	public const float frame = 1 / 60f;

	public static void start()
	{
		Engine.buildScene = build;
		Engine.Load();
	}

	public static void click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mousePressed = true;
		Engine.Step(frame);
	}

	public static void tap(float x, float y)
	{
		Input.touches = new Touch[] { new Touch { position = new Vector2(x, y) } };
		Engine.Step(frame);
	}

	public static void wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / frame); i++)
		{
			Engine.Step(frame);
		}
	}

	private static GameObject make(string name, GameObject parent, float x, float y)
	{
		GameObject item = new GameObject(name);
		item.transform.parent = parent?.transform;
		item.transform.position = new Vector3(x, y, 0);
		return item;
	}

	// GUITextures sit at a fraction of the screen and start scaled to nothing, until a tween
	// brings them in.
	private static GameObject gui(string name, GameObject parent, float x, float y)
	{
		GameObject item = make(name, parent, x, y);
		item.AddComponent<GUITexture>().pixelInset = new Rect(-32, -32, 64, 64);
		item.transform.localScale = new Vector3(0, 0, 1);
		return item;
	}

	private static GUIText text(string name, GameObject parent, float x, string shown)
	{
		GUIText item = make(name, parent, x, 1.2f).AddComponent<GUIText>();
		item.text = shown;
		return item;
	}

	/// <summary>
	/// The world is 10 units high and the camera looks at its centre: a point (x, y) is at screen
	/// pixel (640 + 72x, 360 + 72y) on a 1280 x 720 screen.
	/// </summary>
	public static void build()
	{
		GameObject camera = make("Main Camera", null, 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraShake>();

		BoxHit boxhit = new GameObject("BoxHit").AddComponent<BoxHit>();
		boxhit.cam = camera.GetComponent<Camera>();
		foreach (FieldInfo field in typeof(BoxHit).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject prefab = new GameObject(field.Name);
			prefab.SetActive(false);
			if (new[] { "Miss_1", "Cut_1", "Cut_2", "Cut_3", "Cut_4", "Blast" }.Contains(field.Name))
			{
				prefab.AddComponent<AudioSource>();
			}
			field.SetValue(boxhit, prefab);
		}

		GameObject hud = new GameObject("HUD");
		InGameGUI ingame = hud.AddComponent<InGameGUI>();
		ingame.PlayGUI = make("PlayGUI", hud, 0, 0);
		gui("Pause", ingame.PlayGUI, 0.5102944f, 0.9464558f);
		gui("PausePlay", ingame.PlayGUI, 0.35f, 0.3f);
		gui("Pausesound", ingame.PlayGUI, 0.5f, 0.3f);
		gui("PauseMoregams", ingame.PlayGUI, 0.65f, 0.3f);
		gui("PauseBG", ingame.PlayGUI, 0.5f, 0.5f);
		gui("PauseTitle", ingame.PlayGUI, 0.5f, 0.7f);
		gui("ScoreBG", ingame.PlayGUI, 0.12f, 0.93f);
		gui("TimeBG", ingame.PlayGUI, 0.88f, 0.93f);
		gui("LIfe1", ingame.PlayGUI, 0.75f, 0.93f);
		gui("LIfe2", ingame.PlayGUI, 0.8f, 0.93f);
		gui("LIfe3", ingame.PlayGUI, 0.85f, 0.93f);
		gui("LIfe1red", ingame.PlayGUI, 0.75f, 0.93f);
		gui("LIfe2red", ingame.PlayGUI, 0.8f, 0.93f);
		gui("60secs", hud, 0.5f, 0.5f);
		gui("Go", hud, 0.5f, 0.5f);
		gui("ready", hud, 0.5f, 0.5f);
		gui("stady", hud, 0.5f, 0.5f);
		gui("whitesplash", hud, 0.5f, 0.5f).tag = "bg";
		ingame.score = text("footerscore", hud, 0.12f, "0");
		ingame.timertext = text("footertime", hud, 0.88f, "01:00");
		make("footerscoremainposs", hud, 0, 0.93f);
		make("footerscoretopposs", hud, 0, 1.2f);
		ingame.bonusmainposs = make("bonusmainposs", hud, 0.5f, 0.8f);
		ingame.bonusupposs = make("bonusupposs", hud, 0.5f, 1.2f);
		ingame.bonus2xdisplay = make("bonus2xdisplay", hud, 0.5f, 1.2f);
		ingame.popparticals = make("popparticals", hud, 0.5f, 0.5f);
		ingame.popparticalstime = make("popparticalstime", hud, 0.5f, 0.5f);

		GameObject pages = new GameObject("AllPages");
		Menu menu = pages.AddComponent<Menu>();
		menu.touchtrail = make("TouchTrail", pages, 0, 0);
		gui("Classic", pages, 0.3f, 0.5f).transform.localScale = new Vector3(0.2f, 0.1f, 1);
		gui("Arcade", pages, 0.7f, 0.5f).transform.localScale = new Vector3(0.2f, 0.1f, 1);

		// Rows of six, two units apart from (-6, 2): six Box, then the other colours, the bomb
		// and the bonus pickups. Each box has two pieces for BoxHit to loosen.
		string[] tags = { "Box", "Box", "Box", "Box", "Box", "Box", "BlueBox", "OrangeBox", "PinkBox", "GreenBox", "Bomb", "Bonus2x", "Bonus10poins", "Bonusfreez", "Bonus10Sec" };
		for (int i = 0; i < tags.Length; i++)
		{
			GameObject piece = make(tags[i], null, -6 + 2 * (i % 6), 2 - 2 * (i / 6));
			piece.tag = tags[i];
			piece.AddComponent<Collider>();
			if (tags[i].EndsWith("Box"))
			{
				piece.AddComponent<Boxes>();
				make("piece", piece, piece.transform.position.x - 0.25f, piece.transform.position.y);
				make("piece", piece, piece.transform.position.x + 0.25f, piece.transform.position.y);
			}
		}
		GameObject backdrop = make("backdrop", null, 0, 0);
		backdrop.transform.position = new Vector3(0, 0, 10);
		backdrop.transform.localScale = new Vector3(20, 12, 1);
		backdrop.AddComponent<Collider>();
	}
}
