// Stand-in for UFE's language options (GlobalInfo.selectedLanguage): the alert texts shown during a fight.
[System.Serializable]
public class LanguageOptions
{
	public string combo;
	public string ko;
	public string counterHit;
	public string firstHit;
	public string parry;
}
