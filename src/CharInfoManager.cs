/*
 * Holds two inspector-filled arrays for the menu's characters: one of character info entries and
 * one of skin managers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using CriMana;


public class CharInfoManager : MonoBehaviour {

  [Header("Character Information for each character in the Menu")]
	public GutsCharacterInfo[] characterInfos;

  [Header("Character Skins Informations for each character in the Menu")]
  public AltColorManager[] skinsInfos;
}
