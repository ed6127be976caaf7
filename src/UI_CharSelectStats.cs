/*
 * Shows a character's stats on the select screen by reading rows of the rating table keyed by each
 * Rating's name. In story mode it also shows which endings the character has reached, plus two
 * localized lines about the special ending. UpdateStats and UpdateStoryModeCompletion are
 * independent, and both need the serialized labels and sprites assigned.
 */
using UnityEngine;
using Google2u;

public class UI_CharSelectStats : MonoBehaviour {

	public UILabel name			= null;
	public UILabel gutsGainMultiplier = null;
	public UILabel uBarGain = null;
	public UISprite[] uBarSlots = null;

	//story mode
	public GameObject regularEnding = null;
	public GameObject specialEnding = null;
	public UILabel specialEndingDesc1 = null;
	public UILabel specialEndingDesc2 = null;

	private LanguageManager lang = null;

	private readonly string s_specialdesc1 = "story1_";
	private readonly string s_specialdesc2 = "story2_";

	private void Awake(){
		if( lang == null )
			lang = new LanguageManager();
	}

	public void UpdateStats(	string _name, Rating _gutsGainMultiplier, Rating _uBarSlots, 
			                    Rating _uBarGain, Rating _uBarStart){

		// Slot count and starting fill come from two separate rows, keyed by _uBarSlots and
		// _uBarStart, so the number of slots and the number pre-filled are rated on their own.
		int totalPoints = Google2u.G2U_Data_Rating.Instance.GetRow(_uBarSlots.ToString())._UPoint_Slots;
		int startPoints = Google2u.G2U_Data_Rating.Instance.GetRow(_uBarStart.ToString())._UPoint_Start;

		name.text = _name;
		// The multiplier and gain rows are looked up by their own ratings, _gutsGainMultiplier
		// and _uBarGain.
		gutsGainMultiplier.text = Google2u.G2U_Data_Rating.Instance.GetRow(_gutsGainMultiplier.ToString())._Multiplier_Threshold.ToString();
		uBarGain.text = Google2u.G2U_Data_Rating.Instance.GetRow(_uBarGain.ToString())._UPoint_Gain.ToString("00");

		// Every slot is hidden first so no slot stays lit from a previous character, and
		// totalPoints must not exceed uBarSlots.Length. With totalPoints 5 and startPoints 2,
		// slots 0-1 turn red, slots 2-4 turn white and the rest stay hidden.
		for(int i = 0; i < uBarSlots.Length; i++){
			uBarSlots[i].gameObject.SetActive(false);
		}
		for(int j = 0; j < totalPoints; j++){
			uBarSlots[j].gameObject.SetActive(true);

			if( j < startPoints ){
				uBarSlots[j].color = new Color(1.0f,0.0f,0.0f,1.0f);
			}else{
				uBarSlots[j].color = new Color(1.0f,1.0f,1.0f,1.0f);	
			}

		}
	}

	public void UpdateStoryModeCompletion(GutsCharacterInfo _charInfo){

		if(Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode){
			
			SetStoryCompletion(Singleton<FlowControl>.instance.GetAchievementData( "ach_awr_StoryRegularEnding_"+_charInfo.characterID ),true);
			SetStoryCompletion(Singleton<FlowControl>.instance.GetAchievementData( "ach_awr_StorySpecialEnding_"+_charInfo.characterID ),false);

			// Created lazily so the lookups below work even if Awake has not run yet.
			if(lang==null)
				lang = new LanguageManager();

			if(specialEndingDesc1)
				specialEndingDesc1.text = lang.UIGetRow( s_specialdesc1+_charInfo.characterID )._TEXT;
			
			if(specialEndingDesc2)
				specialEndingDesc2.text = lang.UIGetRow( s_specialdesc2+_charInfo.characterID )._TEXT;
		}
	}

	private void SetStoryCompletion(bool completed,bool regular){

		if(regular){
			regularEnding.SetActive(completed);
		}else{
			specialEnding.SetActive(completed);
		}
	}
}
