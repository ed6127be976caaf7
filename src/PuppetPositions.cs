/*
 * Serializable record holding one character's transform position and rotation values for player
 * one and player two.
 */
using UnityEngine;

[System.Serializable]
public class PuppetPositions{

	[Space(10)]
	public Characters charName;

	[Space(10)]
	public Vector3 positionTransformP1;
	public Vector3 rotationTransformP1;

	[Space(10)]
	public Vector3 positionTransformP2;
	public Vector3 rotationTransformP2;	
}
