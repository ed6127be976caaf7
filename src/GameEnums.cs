/*
 * Game-wide enums declared outside any namespace. Most rely on implicit numbering from 0 in
 * declaration order, so default(T) is the first member, and reordering changes the integer value
 * of every later member. The System import supplies the Flags and Serializable attributes used
 * below.
 */
using System;

/// <summary>
/// OVERALL is 19, one past SpecialID12 at 18, which equals the number of members declared before
/// it.
/// </summary>
public enum HitSoundType
{
	Other,
	Left_Arm,
	Right_Arm,
	Legs,
	Left_Leg,
	Right_Leg,
	Projectile,
	SpecialID01,
	SpecialID02,
	SpecialID03,
	SpecialID04,
	SpecialID05,
	SpecialID06,
	SpecialID07,
	SpecialID08,
	SpecialID09,
	SpecialID10,
	SpecialID11,
	SpecialID12,
	OVERALL,
}

/// <summary>
/// Here OVERALL is 26, since SpecialID01 starts at 0 and SpecialID26 is 25.
/// </summary>
public enum HitSoundVoiceOver
{
	SpecialID01,
	SpecialID02,
	SpecialID03,
	SpecialID04,
	SpecialID05,
	SpecialID06,
	SpecialID07,
	SpecialID08,
	SpecialID09,
	SpecialID10,
	SpecialID11,
	SpecialID12,
	SpecialID13,
	SpecialID14,
	SpecialID15,
	SpecialID16,
	SpecialID17,
	SpecialID18,
	SpecialID19,
	SpecialID20,
	SpecialID21,
	SpecialID22,
	SpecialID23,
	SpecialID24,
	SpecialID25,
	SpecialID26,
	OVERALL,
}

/// <summary>
/// None is 9, the last member, so a zero-initialised HitStrengh is Weak rather than None.
/// </summary>
public enum HitStrengh
{
	Weak,
	Medium,
	Heavy,
	Crumple,
	Custom1,
	Custom2,
	Custom3,
	SpinKnockdown,
	Spin,
	None,
}

public enum HitStunType
{
	FrameAdvantage,
	Frames,
	Seconds,
	/// <summary>
	/// FramesAdvantage is an alias for FrameAdvantage, and both are 0. Enum.Parse accepts either
	/// name, but converting 0 to a string yields only one of them, and .NET doesn't specify which.
	/// </summary>
	FramesAdvantage = FrameAdvantage,
}

/// <summary>
/// As with HitStrengh, None is last (8), so the default value is Mid.
/// </summary>
public enum HitType
{
	Mid,
	Low,
	Overhead,
	Launcher,
	HighKnockdown,
	MidKnockdown,
	KnockBack,
	Sweep,
	None,
}

public enum HostInterventionLevel
{
	None,
	Easy,
	Medium,
	Hard,
}

public enum HostInterventionType
{
	BoostGuts,
	GutsFullBar,
	SpawnHazards,
	RemoveHazards,
	ChangeHazardSpeeds,
	ChangeHazardSpawnTime,
	ChangeHazardMovement,
	Blind,
	OneHitDismember,
	DeliberateDismember,
	DeactivateBlock,
	DeactivateJump,
	DeactivateHeal,
	DoubleDismember,
}

public enum InAppPurchaseItems
{
	gamemode,
	imagecharacter,
	imagestage,
	imageothers,
	cutscenevideo,
	cutsceneaudio,
	audioothers,
	skins,
	music,
	voicescharacter,
	gutsteam,
}

public enum InputManagerType
{
	UnityInputManager,
	cInput,
	ControlFreak,
}

public enum InputType
{
	HorizontalAxis,
	VerticalAxis,
	Button,
	TriggerAxis,
}

public enum IntroState
{
	settings,
	fluxIntro,
	tutorialPopup,
	demoPopup,
	Warning,
}

public enum JumpArc
{
	Any,
	TakeOff,
	Jumping,
	Top,
	Falling,
	Landing,
	Other,
}

public enum Languages
{
	Portuguese,
	English,
	Spanish,
	Russian,
	Polish,
	Chinese,
}

public enum LifeBarTrainingMode
{
	Refill,
	Infinite,
	Normal,
}

/// <summary>
/// Limbs has no None member, so default(Limbs) is leftLeg. Its order also differs from Members, so
/// an int cast between the two changes meaning: Members.ArmLeft is 1, which as Limbs is rightLeg.
/// </summary>
public enum Limbs
{
	leftLeg,
	rightLeg,
	leftArm,
	rightArm,
}

public enum LinkType
{
	HitConfirm,
	CounterMove,
	NoConditions,
	/// <summary>
	/// OnHitConfirm aliases HitConfirm at 0, so comparisons treat the two as equal because they are
	/// the same number.
	/// </summary>
	OnHitConfirm = HitConfirm,
}

public enum LobbyMatchCreationSystem
{
	ManualRoomCreation,
	MatchMaking,
}

public enum LobbyType
{
	Private,
	FriendsOnly,
	Public,
	Invisible,
}

public enum MainNavigation
{
	Debug,
	Intro,
	Home,
	CharacterSelect,
	Gameplay,
	Config,
	Galery,
	Cinematics,
	EndGame,
	StageSelect,
	StoryMode,
	Lobby,
	None,
}

public enum MatchMakingFilterType
{
	Range,
	Equal,
	Different,
	HigherThen,
	LowerThen,
}

/// <summary>
/// None sits at 0, so an unset Members value reads as None; the limbs follow at 1 to 4.
/// </summary>
public enum Members
{
	None,
	ArmLeft,
	ArmRight,
	LegLeft,
	LegRight,
}

public enum MenuSelectables
{
	Pratice,
	Resume,
	Retry,
	MoveList,
	ButtonConfig,
	GeneralSettings,
	CharacterChange,
	StageChange,
	Menu,
	ChangeModule,
	HowToPlay,
}

public enum MenuSettingsScreenMode
{
	fullscreen,
	windowed,
	borderless,
}

public enum MenuStates
{
	Intro,
	Stage,
	Versus,
	Single,
	Warmup,
	Online,
	Extras,
	StoryMode,
	SpinOff,
	GutsChallenges,
	Back,
	SpinOffVersus,
	ReturnStage,
	ReturnVersus,
	ReturnSingle,
	ReturnMenu,
	HowToPlay,
	Profile,
	Training,
	Options,
	MainMenu,
}

public enum MoveCategory
{
	Normal,
	Special,
	Guts,
	Dodge,
	Heal,
	ThrowLimb,
	ThrowObject,
	GutsBlock,
	FillGuts,
	DashForward,
	DashBack,
}

public enum MultiPositionType
{
	MultiPositionType_SingleSource,
	MultiPositionType_MultiSources,
	MultiPositionType_MultiDirections,
}

public enum MultiPositionTypeLabel
{
	Simple_Mode,
	Large_Mode,
	MultiPosition_Mode,
}

public enum MusicStates
{
	intro,
	part_01,
	part_02,
	part_03,
	transition01,
	transition02,
	calm,
	ending,
	part_01Hazards,
	part_02Hazards,
	part_03Hazards,
}

/// <summary>
/// Each member is a distinct bit from 1&lt;&lt;0 to 1&lt;&lt;27, so presses combine with | and are
/// tested with &amp;; for example, Forward | Button1 is 1 + 16 = 17. None is 0, so x.HasFlag(None)
/// is true for every x.
/// </summary>
[Flags]
public enum NetworkButtonPress
{
	None = 0,
	Forward = 1 << 0,
	Back = 1 << 1,
	Up = 1 << 2,
	Down = 1 << 3,
	Button1 = 1 << 4,
	Button2 = 1 << 5,
	Button3 = 1 << 6,
	Button4 = 1 << 7,
	Button5 = 1 << 8,
	Button6 = 1 << 9,
	Button7 = 1 << 10,
	Button8 = 1 << 11,
	Button9 = 1 << 12,
	Button10 = 1 << 13,
	Button11 = 1 << 14,
	Select = 1 << 15,
	Start = 1 << 16,
	AxisForward = 1 << 17,
	AxisBack = 1 << 18,
	AxisUp = 1 << 19,
	AxisDown = 1 << 20,
	LeftStickForward = 1 << 21,
	LeftStickBack = 1 << 22,
	LeftStickUp = 1 << 23,
	LeftStickDown = 1 << 24,
	Skip = 1 << 25,
	Confirm = 1 << 26,
	Cancel = 1 << 27,
}

/// <summary>
/// Backed by byte, so each value takes one byte. The eight members span 0 to 7, and a cast from any
/// byte is accepted without checking that it names a member.
/// </summary>
public enum NetworkMessageType : byte
{
	InputBuffer,
	RandomSeedSynchronization,
	RandomSeedSynchronized,
	Syncronization,
	FrameHash,
	FrameHashDetailed,
	Ping,
	Pong,
}

public enum NetworkService
{
	P2P,
	UFEOnline,
	Unity,
}

public enum NetworkState
{
	Disconnected,
	Client,
	Server,
}

public enum OnlineRank
{
	Rookie,
	Bronze,
	Silver,
	Gold,
	Platinum,
	Diamond,
	GUTS,
}

public enum OpponentDisconnectReason
{
	None,
	Disconnected,
	Timedout,
	Desync,
	UnknownError,
}

public enum ParryStunType
{
	Fixed,
	BlockStunPercentage,
}

public enum ParryType
{
	None,
	TapBack,
	TapForward,
	TapButton1,
	TapButton2,
	TapButton3,
	TapButton4,
	TapButton5,
	TapButton6,
	TapButton7,
	TapButton8,
	TapButton9,
	TapButton10,
	TapButton11,
	TapButton12,
	Disabled,
}

public enum PauseItemType
{
	MenuItem,
	MoveListItem,
	TabItem,
}

public enum PauseState
{
	Menu,
	MoveList,
	ButtonConfig,
	GeneralSettings,
	Pratice,
	ChangeModule,
	Confirmation,
	HowToPlay,
	Whishlist,
}

public enum Player
{
	Player1,
	Player2,
}

public enum PossibleStates
{
	Stand,
	Crouch,
	StraightJump,
	ForwardJump,
	BackJump,
	Down,
}

public enum PraticeOptions
{
	DummyActions,
	DummyHasLeftLeg,
	DummyHasRightLeg,
	DummyHasLeftArm,
	DummyHasRightArm,
	PlayerHasLeftArm,
	PlayerHasLeftLeg,
	PlayerHasRightLeg,
	PlayerHasRightArm,
	ResetPlayer1,
	ResetPlayer2,
	DummySettings,
}

/// <summary>
/// Values are explicit and grouped into 0 to 32, 101 to 109, 201 to 207 and 301 to 309, with no
/// duplicates. Declaration order differs from numeric order, and Enum.GetValues returns them sorted
/// by value. An int in a gap, such as 50, casts to an unnamed value, and default is SpecialMove_X
/// (0).
/// </summary>
public enum PrefabsEnum
{
	char_Maromba_preview = 301,
	char_Jack_preview = 302,
	char_DBJudge_preview = 303,
	char_Miranda_preview = 304,
	char_Risa_preview = 305,
	char_Svet_preview = 306,
	char_Shao_preview = 307,
	char_Samuel_preview = 308,
	char_Ana_preview = 309,
	UsableObject_Pig = 101,
	Projectile_Usable_FatGuy = 102,
	Projectile_Collision_FatGuy = 103,
	Projectile_Usable_Man = 104,
	Projectile_Collision_Man = 105,
	Projectile_Usable_Woman = 106,
	Projectile_Collision_Woman = 107,
	Projectile_Usable_Mcfly = 108,
	Projectile_Collision_Mcfly = 109,
	SpecialMove_X = 0,
	SpecialMove_Y2 = 1,
	FX_Heal = 2,
	FX_Dodge = 3,
	FX_GutsMove = 4,
	Hit_Heavy = 5,
	Hit_Weak = 6,
	Hit_Medium = 7,
	Arm_Left = 8,
	Arm_Right = 9,
	Leg_Left = 10,
	Leg_Right = 11,
	FX_StrongMove = 12,
	FX_LightMove = 13,
	FX_Fill = 14,
	FX_ForceArea = 15,
	FX_ForcePoint = 16,
	FX_Ketchup = 17,
	FX_Ketchup_Explosion = 18,
	FX_Miranda_Earthquake = 19,
	FX_Hit = 20,
	FX_Hamburgue_Only = 21,
	FX_ForceArea_Bigger = 22,
	FX_Projectile_Impact = 23,
	FX_Sam_Aim = 24,
	SpecialMove_X2 = 25,
	SpecialMove_Y = 26,
	Projectile_Empty = 27,
	SpecialMove_A2 = 28,
	SpecialMove_A = 29,
	SpecialMove_B = 30,
	SpecialMove_B2 = 31,
	FX_Projectile_Impact_2 = 32,
	BlockLight = 201,
	BlockMedium = 202,
	BlockHeavy = 203,
	FX_MemberHit = 204,
	FX_MemberBlock = 205,
	ProjectilesCollision = 206,
	FX_Explosion_Body = 207,
}

public enum PreparationType
{
	Preparation_Load,
	Preparation_Unload,
	Preparation_LoadAndDecode,
}

public enum PresetLevel
{
	Easy,
	Medium,
	Hard,
}

public enum ProjectileCollisionParticleType
{
	Miss,
	Block,
	HitOponent,
	HitProjectile,
}

public enum ProjectileCollisionType
{
	Standard,
	Sticky,
}

/// <summary>
/// None is 0, so the default is None; False is an ordinary member with value 4, not a boolean.
/// </summary>
public enum ProjectilePoolType
{
	None,
	Move,
	Member,
	UsableObject,
	False,
}

public enum ProjectileTriggerType
{
	ProximityEnemy,
	ProximityAny,
	Timed,
}

public enum ProjectileType
{
	Shot,
	Beam,
}

[Serializable]
public enum QualitySettingsCustom
{
	VeryLow,
	Low,
	Medium,
	High,
	VeryHigh,
	Custom,
}

public enum RTPCValue_type
{
	RTPCValue_Default,
	RTPCValue_Global,
	RTPCValue_GameObject,
	RTPCValue_PlayingID,
	RTPCValue_Unavailable,
}

public enum RainType
{
	water,
	snow,
	ice,
	blood,
}

public enum Rating
{
	A,
	B,
	C,
}

public enum Scenes
{
	Intro,
	MainMenu,
	GamePlay,
	Loading,
	StoryModeFlow,
	HowToPlay,
	Extras,
	Credits,
	/// <summary>
	/// mainMenu aliases MainMenu at 1; the names differ only in case, so Enum.Parse with ignoreCase
	/// true maps either one to the same value.
	/// </summary>
	mainMenu = MainMenu,
}

public enum ServerVariableType
{
	Float,
	Integer,
	String,
	Boolean,
}

public enum ServerVariableUpdateType
{
	ELO,
	Set,
	Increment,
}

public enum SettingsOption
{
	HazardIndicator,
	TwitterIndicator,
	MasterVolume,
	MusicVolume,
	AmbientVolume,
	AnnouncerVolume,
	VoiceVolume,
	SFXVolume,
	Navigate,
	Reorder,
}

public enum SettingsType
{
	resolution,
	windowed,
	quality,
	done,
}

public enum Side
{
	Left,
	Right,
}

/// <summary>
/// None is 0, and Small, Medium and High follow at 1 to 3, so the values rise with size.
/// </summary>
public enum Sizes
{
	None,
	Small,
	Medium,
	High,
}

public enum SpecialModes
{
	None,
	OneHitDismember,
	FullChaos,
}

public enum StageNavigationType
{
	Stages,
	PresetOptions,
	CustomOptions,
	CustomCategories,
}

public enum StageVisualTime
{
	Sunrise,
	Morning,
	Noon,
	Evening,
	Sunset,
	Night,
	Dawn,
}

public enum StageVisualWeather
{
	Clear,
	Cloud,
	Fog,
	Rain,
	Storm,
	Snow,
}

/// <summary>
/// DEFAULT is 7 while None is 0, so a zero-initialised Stages is None, not DEFAULT.
/// </summary>
public enum Stages
{
	None,
	LastResort,
	TroningStage,
	TutorialStage,
	Goryland,
	VIPGig,
	CrimsonStreet,
	DEFAULT,
}

public enum StanceTarget
{
	Any,
	Cotoco,
	Standing,
}

public enum StandUpOptions
{
	None,
	DefaultClip,
	HighKnockdownClip,
	LowKnockdownClip,
	SweepClip,
	AirJuggleClip,
	KnockBackClip,
	CrumpleClip,
	StandingWallBounceClip,
	AirWallBounceClip,
	GroundBounceClip,
	SpinKnockdownClip,
}

public enum StickerType
{
	CameraCinematic,
	Image,
	Video,
	MAIN,
}

public enum SubStates
{
	Resting,
	MovingForward,
	MovingBack,
	Blocking,
	Stunned,
	Standing,
}

public enum TargetCharacter
{
	Self,
	Opponent,
	Hazard,
	Limb,
	UsableObject,
}

public enum TimeUpdateMode
{
	realtime,
	manualTime,
	automatic,
}

public enum UBER_PresetParamSection
{
	All,
	Wetness,
	Glitter,
	Translucency,
	Snow,
}

/// <summary>
/// TRUE is 0 and FALSE is 1, the reverse of Convert.ToInt32 on a bool, so default(UFEBoolean) is
/// TRUE and (UFEBoolean)1 is FALSE.
/// </summary>
public enum UFEBoolean
{
	TRUE,
	FALSE,
}

public enum UIState
{
	HomeMenu,
	PopupPressed,
	CharacterSelect,
	BindScreen,
}

/// <summary>
/// Each member's value equals the number its name spells, with Any at 0; for example,
/// (int)UPointUsage.Three is 3.
/// </summary>
public enum UPointUsage
{
	Any,
	One,
	Two,
	Three,
	Four,
	Five,
	Six,
}

/// <summary>
/// none is last (6), so a default Upoints is healing.
/// </summary>
public enum Upoints
{
	healing,
	throwlimb,
	gutsblock,
	dodge,
	throwobject,
	fillguts,
	none,
}

public enum UsableObjectsType
{
	people,
	mcFly,
	CivilianBoat,
}

public enum WeatherState
{
	none,
	start,
	idle,
	end,
}

public enum animalFSM
{
	idle,
	run,
	walk,
	fly,
}
