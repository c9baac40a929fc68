// The start: a console host doing Unity's part for the game on a 1280 x 720 screen. Commands come
// on standard input, one a line: click X Y, tap X Y (screen pixels, origin bottom left) and wait S
// (seconds). After each it prints the HUD's score and time.
using System;
using System.Globalization;
using UnityEngine;

Screen.width = 1280;
Screen.height = 720;
Host.start();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float[] number = Array.ConvertAll(word, w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0);
	if (word.Length == 3 && word[0] == "click")
	{
		Host.click(number[1], number[2]);
	}
	else if (word.Length == 3 && word[0] == "tap")
	{
		Host.tap(number[1], number[2]);
	}
	else if (word.Length == 2 && word[0] == "wait")
	{
		Host.wait(number[1]);
	}
	else if (word.Length > 0)
	{
		Console.WriteLine("commands: click X Y, tap X Y, wait S");
		continue;
	}
	InGameGUI hud = GameObject.Find("HUD").GetComponent<InGameGUI>();
	Console.WriteLine("score " + hud.score.text + "  time " + hud.timertext.text);
}
