// Stand-in for iTween, an outside tween library that no registry serves: a small working
// replacement written from the game's calls. Each call adds an iTween to the target that waits
// "delay" seconds of scaled time, then takes the named values from where they are then to the
// targets over "time" seconds on a straight line, then removes itself. The ease type and keys it
// does not know are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { spring, easeInBack }

	private Hashtable args;
	private string kind;
	private float elapsed;
	private bool begun;
	private Vector3 from;
	private float fromalpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		launch(target, args, "scale");
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		launch(target, args, "move");
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		launch(target, args, "fade");
	}

	private static void launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	private float get(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>
	/// Where a named value stands once the given part of the tween is done; an unnamed one stays.
	/// </summary>
	private float toward(string key, float start, float now, float done)
	{
		return args.ContainsKey(key) ? start + (Convert.ToSingle(args[key]) - start) * done : now;
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		float delay = get("delay", 0), time = get("time", 1);
		if (elapsed < delay)
		{
			return;
		}
		float done = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		if (kind == "fade")
		{
			GUITexture gui = gameObject.guiTexture;
			fromalpha = begun ? fromalpha : gui.color.a;
			gui.color.a = toward("alpha", fromalpha, gui.color.a, done);
		}
		else
		{
			Vector3 now = kind == "scale" ? transform.localScale : transform.position;
			from = begun ? from : now;
			now = new Vector3(toward("x", from.x, now.x, done), toward("y", from.y, now.y, done), toward("z", from.z, now.z, done));
			if (kind == "scale")
			{
				transform.localScale = now;
			}
			else
			{
				transform.position = now;
			}
		}
		begun = true;
		if (done >= 1)
		{
			Destroy(this);
		}
	}
}
