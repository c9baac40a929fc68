using UnityEngine;

/// <summary>
/// Holds the round's shared state that BoxHit and InGameGUI read and write, starts a mode from the
/// home page and switches the touch trail.
/// </summary>
public class Menu : MonoBehaviour {
	public static int totalscore;
	// One for each life icon.
	public static int lifes=3;
	public static bool gamestrat;
	public static bool gameover;
	public static bool forGUI;
	public static bool forfooterout;
	public static bool classic;
	public static bool arcade;
	public static bool forbonus2x;
	public static bool for10points;
	public static bool fortimefreez;
	public static bool for10secbonus;

	public GameObject touchtrail;

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			this.MouseClick(Input.mousePosition);
		}
	}

	// The home page takes a press only while neither mode is set; More games clears both.
	private void MouseClick(Vector2 position)
	{
		if (!Menu.classic && !Menu.arcade)
		{
			if (GameObject.Find("Classic").guiTexture.GetScreenRect().Contains(position))
			{
				Menu.classic=true;
				this.startround();
			}
			else if (GameObject.Find("Arcade").guiTexture.GetScreenRect().Contains(position))
			{
				Menu.arcade=true;
				this.startround();
			}
		}
	}

	// InGameGUI sees forGUI, plays the intro, zeroes the score and starts play 4.5 s later.
	private void startround()
	{
		Menu.lifes=3;
		Menu.gameover=false;
		Menu.gamestrat=false;
		Menu.forGUI=true;
	}

	void OffMyTouchTrail()
	{
		touchtrail.SetActive(false);
	}

	void OnMyTouchTrail()
	{
		touchtrail.SetActive(true);
	}
}
