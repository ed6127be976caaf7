/*
 * Fills a concept-art list entry with a money label and a thumbnail sprite, and keeps the name of
 * the matching full-size sprite for later use. Both Populate overloads build names in the same
 * pattern, prefix plus lowercase key plus middle plus id plus suffix. They differ only in whether
 * a stage or a character lookup supplies the key.
 */
using UnityEngine;

public class UI_ConceptItem : MonoBehaviour
{
	//  VARIABLES
	public UILabel moneyName;
	public UISprite conceptSprite;

	private const string prefixSpriteName = "img_";
	private const string middleSpriteName = "concept";
	private const string sufixThumbSpriteName = "THUMB";
	private const string sufixFullSpriteName = "FULL";

	/// <summary>
	/// Hidden from the Inspector, and stays null until one of the Populate overloads sets it.
	/// </summary>
	[HideInInspector]
	public string charFullSpriteName;

	//  START
	public void Populate(string _moneyName, UIAtlas _atlas, Stages _stage, int _spriteID)
	{
		moneyName.text = _moneyName;

		conceptSprite.atlas = _atlas;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// Example: Stages.LastResort with id 3 gives "img_lastresortconcept3THUMB"; the full name
		// built below differs only in ending with "FULL".
		sb.Append(prefixSpriteName).Append(GetStageName(_stage)).Append(middleSpriteName).Append(_spriteID).Append(sufixThumbSpriteName);
		conceptSprite.spriteName = sb.ToString();

		System.Text.StringBuilder sbf = new System.Text.StringBuilder();
		sbf.Append(prefixSpriteName).Append(GetStageName(_stage)).Append(middleSpriteName).Append(_spriteID).Append(sufixFullSpriteName);
		charFullSpriteName = sbf.ToString();
	}

	private string GetStageName(Stages _stage)
	{
		// Stages not listed in the switch return this empty string, giving names such as
		// "img_concept3THUMB" that carry no stage key.
		string stageName = string.Empty;

		switch(_stage)
		{
			case Stages.LastResort:
				stageName = "lastresort";
				break;
			case Stages.Goryland:
				stageName = "goryland";
				break;
			case Stages.VIPGig:
				stageName = "vipgig";
				break;
			case Stages.CrimsonStreet:
				stageName = "crimson";
				break;
		}

		return stageName;
	}

	public void Populate(string _moneyName, UIAtlas _atlas, Characters _char, int _spriteID)
	{
		moneyName.text = _moneyName;

		conceptSprite.atlas = _atlas;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// Example: Characters.Samuel with id 2 gives "img_samconcept2THUMB", because the lookup
		// maps Samuel to "sam" rather than to its enum name.
		sb.Append(prefixSpriteName).Append(GetSpriteCharacterNamed(_char)).Append(middleSpriteName).Append(_spriteID).Append(sufixThumbSpriteName);
		conceptSprite.spriteName = sb.ToString();

		System.Text.StringBuilder sbf = new System.Text.StringBuilder();
		sbf.Append(prefixSpriteName).Append(GetSpriteCharacterNamed(_char)).Append(middleSpriteName).Append(_spriteID).Append(sufixFullSpriteName);
		charFullSpriteName = sbf.ToString();
	}

	private string GetSpriteCharacterNamed(Characters _char)
	{
		// Characters outside the nine listed cases fall through to this empty string.
		string charName = string.Empty;

		switch(_char)
		{
			case Characters.Jack:
				charName = "jack";
				break;

			case Characters.Maromba:
				charName = "maromba";
				break;

			case Characters.Svet:
				charName = "svet";
				break;
			case Characters.Miranda:
				charName = "miranda";
				break;
			
			case Characters.Risa:
				charName = "risa";
				break;
			
			case Characters.Samuel:
				charName = "sam";
				break;
			
			case Characters.Shao:
				charName = "shao";
				break;

			case Characters.Ana:
				charName = "anita";
				break;

			case Characters.DBJudge:
				charName = "judge";
				break;
		}

		return charName;
	}
}
