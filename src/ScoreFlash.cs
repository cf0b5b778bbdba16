using UnityEngine;

/// <summary>
/// Flashes a text as a pop-up: a TextMesh that its scoreEffect makes rise and fade.
/// </summary>
public static class ScoreFlash {

	public static void Push(string text) {
		GameObject flash = new GameObject("ScoreFlash");
		TextMesh txt = flash.AddComponent<TextMesh>();
		txt.text = text;
		flash.AddComponent<scoreEffect>().txt = txt;
	}
}
