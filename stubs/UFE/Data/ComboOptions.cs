// Stand-in for UFE's combo options (GlobalInfo.comboOptions): how damage, hit stun and juggles deteriorate in combos.
[System.Serializable]
public class ComboOptions
{
	public ComboDisplayMode comboDisplayMode;
	public int maxCombo;
	public Sizes hitStunDeterioration;
	public Sizes damageDeterioration;
	public Sizes airJuggleDeterioration;
	public AirJuggleDeteriorationType airJuggleDeteriorationType;
	public float minHitStun;
	public float minDamage;
	public float minPushForce;
	public float knockBackMinForce;
	public bool fixJuggleWeight;
	public float juggleWeight;
	public AirRecoveryType airRecoveryType;
	public int maxConsecutiveCrumple;
	public bool neverCornerPush;
}
