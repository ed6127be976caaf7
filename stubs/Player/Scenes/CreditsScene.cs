// The Credits scene: the roll's title (the roll itself is art) and CreditHelper, which goes back to the main menu on a
// face button or Start from player 1.
using UnityEngine;
using static SceneParts;

public static class CreditsScene
{
	public static void Build()
	{
		GameObject go = Obj("Credits");
		go.AddComponent<CreditHelper>();
		Label("Title", go.transform, new LanguageManager().UIGetRow("extra40")._TEXT);
	}
}
