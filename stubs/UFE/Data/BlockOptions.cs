// Stand-in for UFE's block options (GlobalInfo.blockOptions): how blocking and parrying work and the effects they show.
using UnityEngine;

[System.Serializable]
public class BlockOptions
{
	public BlockType blockType;
	public bool allowAirBlock;
	public bool ignoreAppliedForceBlock;
	public HitTypeOptions blockHitEffects = new HitTypeOptions();
	public ParryType parryType;
	public bool allowAirParry;
	public bool easyParry;
	public bool ignoreAppliedForceParry;
	public bool resetButtonSequence;
	public ParryStunType parryStunType;
	public int parryStunFrames;
	public Color parryColor;
	public HitTypeOptions parryHitEffects = new HitTypeOptions();
}
