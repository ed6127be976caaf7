/*
 * Holds, as a ScriptableObject asset, the audio names one fighter uses: for each sound category an
 * event name and a group name, plus the per-action values passed with them. Playback code reads
 * three of these together. The Intro handler in AudioExtrasCharacters, for example, passes
 * voiceOverEventName, voiceOverGroupName and voiceOverStart to PlaySwitchEvent in that order. The
 * class holds data only and has no methods, so nothing here checks that a name exists in the sound
 * project or that a field is filled in.
 */
using UnityEngine;

/// <summary>
/// This script contain all character audio sounds informations.
/// </summary>
[System.Serializable]
public class AudioCharacterInfo : ScriptableObject
{
	/// <summary>
	/// Header attributes only group fields under captions in Unity's default inspector and have no
	/// effect at run time. The name field below is a new member that hides the name property
	/// inherited from UnityEngine.Object, so code reading name through an Object reference gets the
	/// asset's name, not this value.
	/// </summary>
	[Header("GENERAL")]
	public string name;

	/// <summary>
	/// The event and group names in this and the following sections have no initializer and must be
	/// set on each asset. The weaponArm and weaponLeg values further down hold the left or right,
	/// heavy, medium or weak choices for this pair.
	/// </summary>
	[Header("CHARACTER WEAPONS SOUNDS")]
	public string weaponEventName;
	public string weaponGroupName;
	public string weaponCustom;
	public bool useWeaponArms;
	public bool useWeaponLegs;

	/// <summary>
	/// Pairs with the missArm and missLeg values further down, which follow the same side and
	/// strength layout as the weapon values.
	/// </summary>
	[Header("CHARACTER MISS SOUNDS")]
	public string missEventName;
	public string missGroupName;
	public string missCustom;

	/// <summary>
	/// Pairs with the projectileCast and projectileHit values further down.
	/// </summary>
	[Header("CHARACTER PROJECTILE SOUNDS")]
	public string projectileEventName;
	public string projectileGroupName;

	/// <summary>
	/// Pairs with the twelve specialMoveID values further down.
	/// </summary>
	[Header("CHARACTER MOVE SPECIAL SOUNDS")]
	public string specialMoveEventName;
	public string specialMoveGroupName;

	/// <summary>
	/// Pairs with the twenty-six voiceOverSpecialMoveID values further down.
	/// </summary>
	[Header("VOICE OVER SPECIAL LINES")]
	public string voiceOverSpecialEventName;
	public string voiceOverSpecialGroupName;

	/// <summary>
	/// Pairs with the voice-over line values such as voiceOverStart, which the Intro handler plays
	/// with these two names.
	/// </summary>
	[Header("VOICE OVER SOUNDS LINES")]
	public string voiceOverEventName;
	public string voiceOverGroupName;

	[Header("VOICE OVER SOUNDS SFX")]
	public string voiceSFXEventName;
	public string voiceSFXGroupName;

	/// <summary>
	/// Unlike the sections above, these fields have initializers. Unity applies them only when an
	/// asset is created or reset, and values already serialized in an existing asset override them,
	/// so editing a default here leaves existing assets unchanged.
	/// </summary>
	[Header("DEFAULT COMBAT SOUNDS")]
	public string combatSwitchEventName = "Play_hit_overall";
	public string combatSwitchGroupName = "hit_overall";
	public string combatKickHeavy = "hit_kick_heavy";
	public string combatKickMedium = "hit_kick_medium";
	public string combatKickWeak = "hit_kick_weak";
	public string combatPunchHeavy = "hit_punch_heavy";
	public string combatPunchMedium = "hit_punch_medium";
	public string combatPunchWeak = "hit_punch_weak";
	public string cotocoHeavy = "hit_cotoco_heavy";
	public string cotocoMedium = "hit_cotoco_medium";
	public string cotocoWeak = "hit_cotoco_weak";

	[Header("DEFAULT MOVEMENTS SOUNDS")]
	public string movSwitchEventName = "Play_char_mov";
	public string movSwitchGroupName = "mov_overall";
	public string movCrouchDown = "mov_crouch_down";
	public string movCrouchUp = "mov_crouch_up";
	public string movDash = "mov_dash";
	public string movDodge = "mov_dodge";
	public string movDefense = "mov_defense";
	public string movHitBounce = "mov_hit_bounce";
	public string movWallBounce = "mov_wall_bounce";
	public string movJumpStart = "mov_jump_start";
	public string movDoubleJump = "mov_jump_double";
	public string movJumpFall = "mov_jump_fall";
	public string movLanding = "mov_jump_end";
	public string movFallDown = "mov_fall_down";
	/// <summary>
	/// This is the last field under a Header. All later fields have none, so the default inspector
	/// lists them beneath DEFAULT MOVEMENTS SOUNDS as well.
	/// </summary>
	public string movBlock = string.Empty;

	//COMBAT SOUNDS

	//WEAPONS SOUNDS
	//ARMS
	public string weaponArmLeftHeavy = "hit_punch_left_heavy";
	public string weaponArmLeftMedium = "hit_punch_left_medium";
	public string weaponArmLeftWeak = "hit_punch_left_weak";
	public string weaponArmRightHeavy = "hit_punch_right_heavy";
	public string weaponArmRightMedium = "hit_punch_right_medium";
	public string weaponArmRightWeak = "hit_punch_right_weak";
	//LEGS
	public string weaponLegLeftHeavy = "hit_kick_left_heavy";
	public string weaponLegLeftMedium = "hit_kick_left_medium";
	public string weaponLegLeftWeak = "hit_kick_left_weak";
	public string weaponLegRightHeavy = "hit_kick_right_heavy";
	public string weaponLegRightMedium = "hit_kick_right_medium";
	public string weaponLegRightWeak = "hit_kick_right_weak";
	//MISS SOUNDS
	//ARMS
	public string missArmLeftHeavy = "hit_punch_left_miss_heavy";
	public string missArmLeftMedium = "hit_punch_left_miss_medium";
	public string missArmLeftWeak = "hit_punch_left_miss_weak";
	public string missArmRightHeavy = "hit_punch_right_miss_heavy";
	public string missArmRightMedium = "hit_punch_right_miss_medium";
	public string missArmRightWeak = "hit_punch_right_miss_weak";
	//LEGS
	public string missLegLeftHeavy = "hit_kick_left_miss_heavy";
	public string missLegLeftMedium = "hit_kick_left_miss_medium";
	public string missLegLeftWeak = "hit_kick_left_miss_weak";
	public string missLegRightHeavy = "hit_kick_right_miss_heavy";
	public string missLegRightMedium = "hit_kick_right_miss_medium";
	public string missLegRightWeak = "hit_kick_right_miss_weak";

	//PROJECTILE
	public string projectileCast = "special_cast";
	public string projectileHit = "special_hit";

	//SPECIAL MOVE SOUNDS
	public string specialMoveID01 = "hit_special_id_01_";
	public string specialMoveID02 = "hit_special_id_02_";
	public string specialMoveID03 = "hit_special_id_03_";
	public string specialMoveID04 = "hit_special_id_04_";
	public string specialMoveID05 = "hit_special_id_05_";
	public string specialMoveID06 = "hit_special_id_06_";
	public string specialMoveID07 = "hit_special_id_07_";
	public string specialMoveID08 = "hit_special_id_08_";
	public string specialMoveID09 = "hit_special_id_09_";
	public string specialMoveID10 = "hit_special_id_10_";
	public string specialMoveID11 = "hit_special_id_11_";
	public string specialMoveID12 = "hit_special_id_12_";

	//VOICE OVER SOUNDS
	//VOICE OVER SPECIAL
	public string voiceOverSpecialMoveID01 = "vo_special_id_01";
	public string voiceOverSpecialMoveID02 = "vo_special_id_02";
	public string voiceOverSpecialMoveID03 = "vo_special_id_03";
	public string voiceOverSpecialMoveID04 = "vo_special_id_04";
	public string voiceOverSpecialMoveID05 = "vo_special_id_05";
	public string voiceOverSpecialMoveID06 = "vo_special_id_06";
	public string voiceOverSpecialMoveID07 = "vo_special_id_07";
	public string voiceOverSpecialMoveID08 = "vo_special_id_08";
	public string voiceOverSpecialMoveID09 = "vo_special_id_09";
	public string voiceOverSpecialMoveID10 = "vo_special_id_10";
	public string voiceOverSpecialMoveID11 = "vo_special_id_11";
	public string voiceOverSpecialMoveID12 = "vo_special_id_12";
	public string voiceOverSpecialMoveID13 = "vo_special_id_13";
	public string voiceOverSpecialMoveID14 = "vo_special_id_14";
	public string voiceOverSpecialMoveID15 = "vo_special_id_15";
	public string voiceOverSpecialMoveID16 = "vo_special_id_16";
	public string voiceOverSpecialMoveID17 = "vo_special_id_17";
	public string voiceOverSpecialMoveID18 = "vo_special_id_18";
	public string voiceOverSpecialMoveID19 = "vo_special_id_19";
	public string voiceOverSpecialMoveID20 = "vo_special_id_20";
	public string voiceOverSpecialMoveID21 = "vo_special_id_21";
	public string voiceOverSpecialMoveID22 = "vo_special_id_22";
	public string voiceOverSpecialMoveID23 = "vo_special_id_23";
	public string voiceOverSpecialMoveID24 = "vo_special_id_24";
	public string voiceOverSpecialMoveID25 = "vo_special_id_25";
	public string voiceOverSpecialMoveID26 = "vo_special_id_26";

	//VOICE OVER LINES
	public string voiceOverEndWin = "vo_game_end_win";
	public string voiceOverEndLose = "vo_game_end_lose";
	/// <summary>
	/// Value played by the Intro handler in AudioExtrasCharacters when the voice navigation index
	/// is 0.
	/// </summary>
	public string voiceOverStart = "vo_game_start";
	public string voiceOverGutsMove = "vo_guts_move";
	public string voiceOverSpecial = "vo_hit_special";
	public string voiceOverPissedOff = "vo_pissedoff";
	public string voiceOverTaunt = "vo_taunt";

	//VOICE OVER SFX
	public string voiceSFXCrouch = "vo_crouch";
	public string voiceSFXDash = "vo_dash";
	public string voiceSFXHitArm = "vo_hit_arm";
	public string voiceSFXHitLeg = "vo_hit_legs";
	public string voiceSFXHurt = "vo_hurt";
	public string voiceSFXJump = "vo_jump";
	public string voiceSFXScream = "vo_scream";
}
