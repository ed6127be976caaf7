// Stand-in for UFE's GlobalInfo asset (UFE.config): the fight engine's global settings, the characters, the two players' input layouts and the match state kept in it.
using UnityEngine;

public class GlobalInfo : ScriptableObject
{
	public string gameName;
	public int fps = 60;
	public float gameSpeed = 1;
	public float gravity;
	public bool runInBackground;
	public bool detect3D_Hits;
	public bool damageableCharacters = true;

	public ExecutionBufferType executionBufferType;
	public int executionBufferTime;
	public int plinkingDelay;

	public bool preloadHitEffects;
	public bool preloadStage;
	public bool preloadCharacter1;
	public bool preloadCharacter2;
	public bool warmAllShaders;
	public float preloadingTime;

	public LanguageOptions selectedLanguage = new LanguageOptions();
	public NetworkOptions networkOptions = new NetworkOptions();
	public DebugOptions debugOptions = new DebugOptions();
	public RoundOptions roundOptions = new RoundOptions();
	public BlockOptions blockOptions = new BlockOptions();
	public ComboOptions comboOptions = new ComboOptions();
	public HitOptions hitOptions = new HitOptions();
	public AIOptions aiOptions = new AIOptions();
	public KnockDownOptions knockDownOptions = new KnockDownOptions();
	public CounterHitOptions counterHitOptions = new CounterHitOptions();
	public CharacterRotationOptions characterRotationOptions = new CharacterRotationOptions();
	public BloodOptions bloodOptions = new BloodOptions();
	public MemberObjectOptions memberObjectOptions = new MemberObjectOptions();
	public SpecialModeOptions specialModeOptions = new SpecialModeOptions();
	public BounceOptions groundBounceOptions = new BounceOptions();
	public BounceOptions wallBounceOptions = new BounceOptions();
	public DoubleFightOptions doubleFightOptions = new DoubleFightOptions();
	public CinematicOptions cinematicOptions = new CinematicOptions();
	public UseLimbOptions useLimbOptions = new UseLimbOptions();

	public GutsCharacterInfo[] characters = new GutsCharacterInfo[0];
	public InputReferences[] player1_Inputs = new InputReferences[0];
	public InputReferences[] player2_Inputs = new InputReferences[0];

	public GutsCharacterInfo player1Character;
	public GutsCharacterInfo player2Character;
	public int currentRound;
	public bool lockInputs;
	public bool lockMovements;
}
