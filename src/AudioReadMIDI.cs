/*
 * Loads note timings for eleven music sections from text files under StreamingAssets and keeps
 * them as LevelNote lists that GetList hands out later. Awake creates one list per section and
 * calls ImportMIDI for each one. ImportMIDI pairs every On line with the next Off line that has
 * the same note token, then turns raw times into scaled start, length and absolute values. The
 * pairing uses two sets of per-note fields shared across calls: a line cursor and the time of the
 * last Off. ImportMIDI clears both at its end, so one file's state never carries into the next.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UniGig;

/// <summary>
/// Serializable so Unity can show and save LevelNote values when they sit in serialized fields.
/// </summary>
[System.Serializable]
public class LevelNote
{
	/// <summary>
	/// Gap from the previous Off of the same note to this On, as (On time − last Off time) /
	/// milissecondVALUE / 2; the first note of each mapped token is measured from 0.
	/// </summary>
	public float 	startnoteMillisecond;
	/// <summary>
	/// Third space-separated token of the On line, kept as raw text.
	/// </summary>
	public string 	channel;
	/// <summary>
	/// Fourth token, such as "n=12"; it is the key matched against the templates and against the
	/// Off lines.
	/// </summary>
	public string 	note;
	/// <summary>
	/// Number after '=' in the fifth token of the On line.
	/// </summary>
	public int		velocityStart;
	/// <summary>
	/// Duration, as (Off time − On time) / milissecondVALUE / 2.
	/// </summary>
	public float 	endnoteMillisecond;
	/// <summary>
	/// Number after '=' in the fifth token of the paired Off line.
	/// </summary>
	public int 		velocityEnd;
	/// <summary>
	/// Absolute On time / startVALUE / 2; unlike startnoteMillisecond it does not depend on earlier
	/// notes.
	/// </summary>
	public float 	startFX;
}

/// <summary>
/// Note record with whole-number times and a single velocity.
/// </summary>
public class ParNote
{
	public int 		startnote;
	public string 	channel;
	public string 	note;
	public int		velocity;
	public int 		endnote;
}

/// <summary>
/// Awake fills every list, so GetList returns filled data only after this component has awoken.
/// </summary>
public class AudioReadMIDI : MonoBehaviour 
{
	[Header("LEVEL REFERENCES")]
	List<LevelNote> notelistIntro;
	List<LevelNote> notelistState01;
	List<LevelNote> notelistState02;
	List<LevelNote> notelistState03;
	List<LevelNote> notelistTransition01;
	List<LevelNote> notelistTransition02;
	List<LevelNote> notelistCalm;
	List<LevelNote> notelistEnding;
	List<LevelNote> notelistHazardsState01;
	List<LevelNote> notelistHazardsState02;
	List<LevelNote> notelistHazardsState03;

	/// <summary>
	/// Line cursors: for each mapped note, the index just after the last Off already paired, so
	/// later Ons of that note skip the Offs used before.
	/// </summary>
	private int aux_n_12;
	private int aux_n_13;
	private int aux_n_14;
	private int aux_n_15;
	private int aux_n_24;
	private int aux_n_25;
	private int aux_n_26;
	private int aux_n_27;
	private int aux_n_28;
	private int aux_n_29;
	private int aux_n_30;
	private int aux_n_31;
	private int aux_n_32;
	private int aux_n_33;
	private int aux_n_48;
	private int aux_n_49;
	private int aux_n_50;
	private int aux_n_51;
	private int aux_n_60;
	private int aux_n_61;
	private int aux_n_62;
	private int aux_n_63;
	private int aux_n_64;
	private int aux_n_65;
	private int aux_n_66;
	private int aux_n_67;
	private int aux_n_68;
	private int aux_n_69;

	/// <summary>
	/// Raw time of the last paired Off for each mapped note, stored as int; it is the base for the
	/// next On's startnoteMillisecond.
	/// </summary>
	private int lastStart_n_12;
	private int lastStart_n_13;
	private int lastStart_n_14;
	private int lastStart_n_15;
	private int lastStart_n_24;
	private int lastStart_n_25;
	private int lastStart_n_26;
	private int lastStart_n_27;
	private int lastStart_n_28;
	private int lastStart_n_29;
	private int lastStart_n_30;
	private int lastStart_n_31;
	private int lastStart_n_32;
	private int lastStart_n_33;
	private int lastStart_n_48;
	private int lastStart_n_49;
	private int lastStart_n_50;
	private int lastStart_n_51;
	private int lastStart_n_60;
	private int lastStart_n_61;
	private int lastStart_n_62;
	private int lastStart_n_63;
	private int lastStart_n_64;
	private int lastStart_n_65;
	private int lastStart_n_66;
	private int lastStart_n_67;
	private int lastStart_n_68;
	private int lastStart_n_69;
	
	
	public readonly string m_on 			= "On";		// template de reconhecimento na linha do midi
	public readonly string m_off 			= "Off";	// template de reconhecimento na linha do midi
	

	// NOVO MIDI
	public readonly string m_chao			= "n=12";	// template de reconhecimento na linha do midi
	/// <summary>
	/// Only these twenty-eight templates get their own cursor and last start; any other note token
	/// reads 0 from both getters and is ignored by both setters.
	/// </summary>
	public readonly string m_piramideBase	= "n=13";	// template de reconhecimento na linha do midi
	public readonly string m_piramidePonta	= "n=14";	// template de reconhecimento na linha do midi
	public readonly string m_ceu			= "n=15";	// template de reconhecimento na linha do midi
	public readonly string m_laser01		= "n=24";	// template de reconhecimento na linha do midi
	public readonly string m_laser02		= "n=25";	// template de reconhecimento na linha do midi
	public readonly string m_laser03		= "n=26";	// template de reconhecimento na linha do midi
	public readonly string m_laser04		= "n=27";	// template de reconhecimento na linha do midi
	public readonly string m_laser05		= "n=28";	// template de reconhecimento na linha do midi
	public readonly string m_laser06		= "n=29";	// template de reconhecimento na linha do midi
	public readonly string m_laser07		= "n=30";	// template de reconhecimento na linha do midi
	public readonly string m_laser08		= "n=31";	// template de reconhecimento na linha do midi
	public readonly string m_laser09		= "n=32";	// template de reconhecimento na linha do midi
	public readonly string m_laser10		= "n=33";	// template de reconhecimento na linha do midi
	public readonly string m_hazardCaixa01	= "n=48";	// template de reconhecimento na linha do midi
	public readonly string m_hazardCaixa02	= "n=49";	// template de reconhecimento na linha do midi
	public readonly string m_hazardLaser01	= "n=50";	// template de reconhecimento na linha do midi
	public readonly string m_hazardLaser02	= "n=51";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo01	= "n=60";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo02	= "n=61";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo03	= "n=62";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo04	= "n=63";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo05	= "n=64";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo06	= "n=65";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo07	= "n=66";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo08	= "n=67";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo09	= "n=68";	// template de reconhecimento na linha do midi
	public readonly string m_hazardFogo10	= "n=69";	// template de reconhecimento na linha do midi


	/// <summary>
	/// Divisor for startFX. Example: a time token of 4120 gives 4120 / 1030 / 2 = 2.
	/// </summary>
	private float startVALUE = 1030;		// velocidade de leitura do midi. Se a velocidade de execução do delay de leitura nao bater com a tag de mudança __ o quanto menor mais lento é a execução.
	/// <summary>
	/// Divisor for startnoteMillisecond and endnoteMillisecond; if only one of the two values is
	/// changed, absolute and relative times end up on different scales.
	/// </summary>
	private float milissecondVALUE = 1030;	// velocidade de leitura do midi. Se a velocidade de execução do delay de leitura nao bater com a tag de mudança __ o quanto menor mais lento é a execução.


	/// <summary>
	/// The lists must exist before ImportMIDI runs because it adds to them directly;
	/// File.ReadAllLines throws when a file is missing, and then the imports after it do not run.
	/// </summary>
	void Awake()
	{
		notelistIntro 			= new List<LevelNote>();
		notelistState01 		= new List<LevelNote>();
		notelistState02 		= new List<LevelNote>();
		notelistState03 		= new List<LevelNote>();
		notelistTransition01 	= new List<LevelNote>();
		notelistTransition02 	= new List<LevelNote>();
		notelistCalm 			= new List<LevelNote>();
		notelistEnding 			= new List<LevelNote>();
		notelistHazardsState01 	= new List<LevelNote>();
		notelistHazardsState02 	= new List<LevelNote>();
		notelistHazardsState03 	= new List<LevelNote>();

		// The order of these calls does not change the results, because each ImportMIDI resets the
		// shared cursors and last starts before it returns.
		ImportMIDI(MusicStates.intro, notelistIntro);
		ImportMIDI(MusicStates.part_01, notelistState01);
		ImportMIDI(MusicStates.part_02, notelistState02);
		ImportMIDI(MusicStates.part_03, notelistState03);
		ImportMIDI(MusicStates.transition01, notelistTransition01);   
		ImportMIDI(MusicStates.transition02, notelistTransition02);
		ImportMIDI(MusicStates.calm, notelistCalm);
		ImportMIDI(MusicStates.ending, notelistEnding);
		ImportMIDI(MusicStates.part_01Hazards, notelistHazardsState01);
        ImportMIDI(MusicStates.part_02Hazards, notelistHazardsState02);
        ImportMIDI(MusicStates.part_03Hazards, notelistHazardsState03);
	}
	
	void ResetAux()
	{
		aux_n_12 = 0;
		aux_n_13 = 0;
		aux_n_14 = 0;
		aux_n_15 = 0;
		aux_n_24 = 0;
		aux_n_25 = 0;
		aux_n_26 = 0;
		aux_n_27 = 0;
		aux_n_28 = 0;
		aux_n_29 = 0;
		aux_n_30 = 0;
		aux_n_31 = 0;
		aux_n_32 = 0;
		aux_n_33 = 0;
		aux_n_48 = 0;
		aux_n_49 = 0;
		aux_n_50 = 0;
		aux_n_51 = 0;
		aux_n_60 = 0;
		aux_n_61 = 0;
		aux_n_62 = 0;
		aux_n_63 = 0;
		aux_n_64 = 0;
		aux_n_65 = 0;
		aux_n_66 = 0;
		aux_n_67 = 0;
		aux_n_68 = 0;
		aux_n_69 = 0;
	}

	int GetAux(string _note)
	{
		// Each mapped note keeps its own cursor, here and in SetAux.
		if(_note == m_chao)				return aux_n_12;
		if(_note == m_piramideBase)		return aux_n_13;
		if(_note == m_piramidePonta)	return aux_n_14;
		if(_note == m_ceu)				return aux_n_15;
		
		if(_note == m_laser01)			return aux_n_24;		
		if(_note == m_laser02)			return aux_n_25;		
		if(_note == m_laser03)			return aux_n_26;		
		if(_note == m_laser04)			return aux_n_27;		
		if(_note == m_laser05)			return aux_n_28;		
		if(_note == m_laser06)			return aux_n_29;		
		if(_note == m_laser07)			return aux_n_30;		
		if(_note == m_laser08)			return aux_n_31;		
		if(_note == m_laser09)			return aux_n_32;		
		if(_note == m_laser10)			return aux_n_33;		
		
		if(_note == m_hazardCaixa01)	return aux_n_48;		
		if(_note == m_hazardCaixa02)	return aux_n_49;
		
		if(_note == m_hazardLaser01)	return aux_n_50;		
		if(_note == m_hazardLaser02)	return aux_n_51;
		
		if(_note == m_hazardFogo01)		return aux_n_60;		
		if(_note == m_hazardFogo02)		return aux_n_61;		
		if(_note == m_hazardFogo03)		return aux_n_62;		
		if(_note == m_hazardFogo04)		return aux_n_63;		
		if(_note == m_hazardFogo05)		return aux_n_64;		
		if(_note == m_hazardFogo06)		return aux_n_65;		
		if(_note == m_hazardFogo07)		return aux_n_66;		
		if(_note == m_hazardFogo08)		return aux_n_67;		
		if(_note == m_hazardFogo09)		return aux_n_68;		
		if(_note == m_hazardFogo10)		return aux_n_69;		
		
		// An unmapped note always gets cursor 0, so each of its On lines searches from the first
		// line and pairs with the first matching Off in the file.
		return 0;
	}

	/// <summary>
	/// Writes nothing for unmapped notes, which keeps their cursor at 0.
	/// </summary>
	void SetAux(string _note, int _value)
	{
		if(_note == m_chao)				aux_n_12 = _value;
		else if(_note == m_piramideBase)		aux_n_13 = _value;
		else if(_note == m_piramidePonta)		aux_n_14 = _value;
		else if(_note == m_ceu)				aux_n_15 = _value;
		
		else if(_note == m_laser01)			aux_n_24 = _value;		
		else if(_note == m_laser02)			aux_n_25 = _value;		
		else if(_note == m_laser03)			aux_n_26 = _value;		
		else if(_note == m_laser04)			aux_n_27 = _value;		
		else if(_note == m_laser05)			aux_n_28 = _value;		
		else if(_note == m_laser06)			aux_n_29 = _value;		
		else if(_note == m_laser07)			aux_n_30 = _value;		
		else if(_note == m_laser08)			aux_n_31 = _value;		
		else if(_note == m_laser09)			aux_n_32 = _value;		
		else if(_note == m_laser10)			aux_n_33 = _value;		
		
		else if(_note == m_hazardCaixa01)		aux_n_48 = _value;		
		else if(_note == m_hazardCaixa02)		aux_n_49 = _value;
		
		else if(_note == m_hazardLaser01)		aux_n_50 = _value;		
		else if(_note == m_hazardLaser02)		aux_n_51 = _value;
		
		else if(_note == m_hazardFogo01)		aux_n_60 = _value;		
		else if(_note == m_hazardFogo02)		aux_n_61 = _value;		
		else if(_note == m_hazardFogo03)		aux_n_62 = _value;		
		else if(_note == m_hazardFogo04)		aux_n_63 = _value;		
		else if(_note == m_hazardFogo05)		aux_n_64 = _value;		
		else if(_note == m_hazardFogo06)		aux_n_65 = _value;		
		else if(_note == m_hazardFogo07)		aux_n_66 = _value;		
		else if(_note == m_hazardFogo08)		aux_n_67 = _value;		
		else if(_note == m_hazardFogo09)		aux_n_68 = _value;		
		else if(_note == m_hazardFogo10)		aux_n_69 = _value;
	}
	
	/// <summary>
	/// Run after each file so the first On of every note in the next file is measured from time 0.
	/// </summary>
	void ResetLastStarts()
	{
		lastStart_n_12 = 0;
		lastStart_n_13 = 0;
		lastStart_n_14 = 0;
		lastStart_n_15 = 0;
		lastStart_n_24 = 0;
		lastStart_n_25 = 0;
		lastStart_n_26 = 0;
		lastStart_n_27 = 0;
		lastStart_n_28 = 0;
		lastStart_n_29 = 0;
		lastStart_n_30 = 0;
		lastStart_n_31 = 0;
		lastStart_n_32 = 0;
		lastStart_n_33 = 0;
		lastStart_n_48 = 0;
		lastStart_n_49 = 0;
		lastStart_n_50 = 0;
		lastStart_n_51 = 0;
		lastStart_n_60 = 0;
		lastStart_n_61 = 0;
		lastStart_n_62 = 0;
		lastStart_n_63 = 0;
		lastStart_n_64 = 0;
		lastStart_n_65 = 0;
		lastStart_n_66 = 0;
		lastStart_n_67 = 0;
		lastStart_n_68 = 0;
		lastStart_n_69 = 0;
	}

	int GetLastStart(string _note)
	{
		// Each mapped note keeps its own last start, here and in SetLastStart.
		if(_note == m_chao)				return lastStart_n_12;
		if(_note == m_piramideBase)		return lastStart_n_13;
		if(_note == m_piramidePonta)	return lastStart_n_14;
		if(_note == m_ceu)				return lastStart_n_15;
		
		if(_note == m_laser01)			return lastStart_n_24;		
		if(_note == m_laser02)			return lastStart_n_25;		
		if(_note == m_laser03)			return lastStart_n_26;		
		if(_note == m_laser04)			return lastStart_n_27;		
		if(_note == m_laser05)			return lastStart_n_28;		
		if(_note == m_laser06)			return lastStart_n_29;		
		if(_note == m_laser07)			return lastStart_n_30;		
		if(_note == m_laser08)			return lastStart_n_31;		
		if(_note == m_laser09)			return lastStart_n_32;		
		if(_note == m_laser10)			return lastStart_n_33;		
		
		if(_note == m_hazardCaixa01)	return lastStart_n_48;		
		if(_note == m_hazardCaixa02)	return lastStart_n_49;
		
		if(_note == m_hazardLaser01)	return lastStart_n_50;		
		if(_note == m_hazardLaser02)	return lastStart_n_51;
		
		if(_note == m_hazardFogo01)		return lastStart_n_60;		
		if(_note == m_hazardFogo02)		return lastStart_n_61;		
		if(_note == m_hazardFogo03)		return lastStart_n_62;		
		if(_note == m_hazardFogo04)		return lastStart_n_63;		
		if(_note == m_hazardFogo05)		return lastStart_n_64;		
		if(_note == m_hazardFogo06)		return lastStart_n_65;		
		if(_note == m_hazardFogo07)		return lastStart_n_66;		
		if(_note == m_hazardFogo08)		return lastStart_n_67;		
		if(_note == m_hazardFogo09)		return lastStart_n_68;		
		if(_note == m_hazardFogo10)		return lastStart_n_69;		
		
		// An unmapped note always measures from time 0, so its startnoteMillisecond equals startFX
		// while both divisors are 1030.
		return 0;
	}

	/// <summary>
	/// Uses the same mapping as SetAux and likewise ignores unmapped notes.
	/// </summary>
	void SetLastStart(string _note, int _value)
	{
		if(_note == m_chao)				lastStart_n_12 = _value;
		else if(_note == m_piramideBase)		lastStart_n_13 = _value;
		else if(_note == m_piramidePonta)		lastStart_n_14 = _value;
		else if(_note == m_ceu)				lastStart_n_15 = _value;
		
		else if(_note == m_laser01)			lastStart_n_24 = _value;		
		else if(_note == m_laser02)			lastStart_n_25 = _value;		
		else if(_note == m_laser03)			lastStart_n_26 = _value;		
		else if(_note == m_laser04)			lastStart_n_27 = _value;		
		else if(_note == m_laser05)			lastStart_n_28 = _value;		
		else if(_note == m_laser06)			lastStart_n_29 = _value;		
		else if(_note == m_laser07)			lastStart_n_30 = _value;		
		else if(_note == m_laser08)			lastStart_n_31 = _value;		
		else if(_note == m_laser09)			lastStart_n_32 = _value;		
		else if(_note == m_laser10)			lastStart_n_33 = _value;		
		
		else if(_note == m_hazardCaixa01)		lastStart_n_48 = _value;		
		else if(_note == m_hazardCaixa02)		lastStart_n_49 = _value;
		
		else if(_note == m_hazardLaser01)		lastStart_n_50 = _value;		
		else if(_note == m_hazardLaser02)		lastStart_n_51 = _value;
		
		else if(_note == m_hazardFogo01)		lastStart_n_60 = _value;		
		else if(_note == m_hazardFogo02)		lastStart_n_61 = _value;		
		else if(_note == m_hazardFogo03)		lastStart_n_62 = _value;		
		else if(_note == m_hazardFogo04)		lastStart_n_63 = _value;		
		else if(_note == m_hazardFogo05)		lastStart_n_64 = _value;		
		else if(_note == m_hazardFogo06)		lastStart_n_65 = _value;		
		else if(_note == m_hazardFogo07)		lastStart_n_66 = _value;		
		else if(_note == m_hazardFogo08)		lastStart_n_67 = _value;		
		else if(_note == m_hazardFogo09)		lastStart_n_68 = _value;		
		else if(_note == m_hazardFogo10)		lastStart_n_69 = _value;	
	}
	
	/// <summary>
	/// Each line is read by token index as time, On or Off, channel, note and key=value velocity,
	/// separated by single spaces. A line with no space throws IndexOutOfRangeException at Split('
	/// ')[1]. Notes are appended to _list in the order of their On lines.
	/// </summary>
	void ImportMIDI(MusicStates _musicState, List<LevelNote> _list)
	{
		string[] string_LIST = null;
		
		// Each listed state reads its own file under StreamingAssets/Audio/MIDI.
		switch( _musicState )
		{
			case MusicStates.intro : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_intro.txt");				break;
																																
			case MusicStates.part_01 : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part01.txt");				break;
																																
			case MusicStates.part_02 : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part02.txt");				break;
																																
			case MusicStates.part_03 : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part03.txt");				break;
																																
			case MusicStates.transition01 : 	string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_trans01.txt");			break;

			case MusicStates.transition02 :		string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_trans02.txt");			break;

			case MusicStates.calm : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_calm.txt");				break;
																																
			case MusicStates.ending : 			string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_ending.txt");			break;

			case MusicStates.part_01Hazards : 	string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part01_hazards.txt"); 	break;

			case MusicStates.part_02Hazards : 	string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part02_hazards.txt"); 	break;

			case MusicStates.part_03Hazards : 	string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig_part03_hazards.txt"); 	break;
			
			// Any state not listed above reads vipgig.txt.
			default : 							string_LIST = File.ReadAllLines(Application.streamingAssetsPath + "/Audio/MIDI/vipgig.txt");					break;
		}

		
		// foi necessário dividir por dois todos os números com virgula para fazer minha lógica funcionar.
		
		for(int a = 0; a < string_LIST.Length; a ++)
		{
		
			// Only On lines start a note; Off lines are used only by the inner search.
			if(string_LIST[a].Split(' ')[1].Equals(m_on))
			{
				
				// float.Parse follows the current culture's decimal separator, so time tokens must
				// match it.
				LevelNote note = new LevelNote()
				{
					startnoteMillisecond 	= ( float.Parse(string_LIST[a].Split(' ')[0]) - GetLastStart(string_LIST[a].Split(' ')[3]) ) / milissecondVALUE / 2,
					startFX 				= float.Parse(string_LIST[a].Split(' ')[0]) 														  / startVALUE / 2,
					note 					= string_LIST[a].Split(' ')[3],
					channel 				= string_LIST[a].Split(' ')[2],
					velocityStart 			= int.Parse(string_LIST[a].Split(' ')[4].Split('=')[1])
				};
				
				// The search starts at this note's cursor, not at line a, so Offs already paired
				// with earlier Ons of the same note are skipped.
				int length = GetAux(string_LIST[a].Split(' ')[3]);
				
				// When no matching Off appears before the end of the file, the On is dropped and
				// the cursor does not move.
				for(int i = length; i < string_LIST.Length; i ++)
				{
					// Only the note token is compared, not the channel, so the same note on two
					// channels shares one cursor and one last start.
					if(string_LIST[i].Split(' ')[1].Equals(m_off) && string_LIST[i].Split(' ')[3].Equals(string_LIST[a].Split(' ')[3]))
					{
						length = i + 1;
						SetAux(string_LIST[i].Split(' ')[3], length);
						
						// Example: an On at 2060 and an Off at 4120 give (4120 − 2060) / 1030 / 2
						// = 1.
						note.endnoteMillisecond 	= ( float.Parse(string_LIST[i].Split(' ')[0]) - float.Parse(string_LIST[a].Split(' ')[0]) ) / milissecondVALUE / 2;
						// The stored value comes from int.Parse, which throws FormatException on a
						// time token with a fractional part even though float.Parse accepted it
						// above. Continuing the example, a later On at 6180 gets (6180 − 4120) /
						// 1030 / 2 = 1.
						SetLastStart(note.note, int.Parse(string_LIST[i].Split(' ')[0]));
						
						note.velocityEnd 			= int.Parse(string_LIST[i].Split(' ')[4].Split('=')[1]);

						// A note is added only here, after its Off is found, so every listed note
						// has both ends filled.
						_list.Add(note);

						// Stops at the first matching Off; Offs after it remain for later Ons.
						break;
					}
				}
			}
		}
		
		// Clearing here keeps this file's last starts from shifting the next file's
		// startnoteMillisecond values.
		ResetLastStarts();
		
		
		ResetAux();
	}

	/// <summary>
	/// Returns the stored list itself, not a copy, so a caller that adds or removes notes changes
	/// what every later caller sees.
	/// </summary>
	public List<LevelNote> GetList( MusicStates _musicState )
	{
		List<LevelNote> auxList = new List<LevelNote>();

		switch( _musicState )
		{
			case MusicStates.intro : 				auxList = notelistIntro;				break;
																							
			case MusicStates.part_01 : 				auxList = notelistState01;				break;
																							
			case MusicStates.part_02 : 				auxList = notelistState02;				break;
																							
			case MusicStates.part_03 : 				auxList = notelistState03;				break;
																							
			case MusicStates.transition01 : 		auxList = notelistTransition01;			break;
																							
			case MusicStates.transition02 : 		auxList = notelistTransition02;			break;
																							
			case MusicStates.calm : 				auxList = notelistCalm;					break;
																							
			case MusicStates.ending : 				auxList = notelistEnding;				break;
			
			case MusicStates.part_01Hazards : 		auxList = notelistHazardsState01; 		break;
			
			case MusicStates.part_02Hazards : 		auxList = notelistHazardsState02; 		break;
			
			case MusicStates.part_03Hazards : 		auxList = notelistHazardsState03; 		break;
			
			// A state not listed above gets the part_01 list.
			default : 								auxList = notelistState01;				break;
		}

		return auxList;
	}
}
