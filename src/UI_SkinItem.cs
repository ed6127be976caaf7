/*
 * Sets a skin entry's name label and money label from the two strings passed to Populate.
 */
using UnityEngine;

public class UI_SkinItem : MonoBehaviour
{
	//	VARIABLES
	public UILabel skinName;
	public UILabel moneyName;

	public void Populate(string _skinName, string _moneyName)
	{
		skinName.text = _skinName;
		moneyName.text = _moneyName;
	}

	private void Awake () 
	{
	
	}
}
