/*
 * Creates one decal from decalPrefab at start and clears it. NewDecal moves that decal and places
 * an environment decal. Update drops the reference once the time counted since start passes its
 * limiteTimer, and after that NewDecal does nothing.
 */
using UnityEngine;

public class DecalSystemManager : MonoBehaviour {

	public DecalSystemUnit decalPrefab;

	private DecalSystemUnit decals;
	private float Timer = 0.0F;
	private bool isDecalValid = false;
	
	void Start () {
	
		DecalSystemUnit _decal = Instantiate(decalPrefab, new Vector3(0,0.5f,0), Quaternion.identity) as DecalSystemUnit;
		_decal.CreateDecal(DecalSystemUnit.DecalPosition.Middle);
		
		decals = _decal;
		decals.RemoveDecal();
		isDecalValid = true;
		
	}
	
	public void NewDecal (Transform pos) {
		
		if (decals != null) {
			decals.transform.position = pos.position;
			decals.createDecal_Environment(string.Empty, pos.position, new Vector3(0,-1,0));
		}
	}

	void Update () {
		
		Timer += Time.deltaTime;
		
		if (decals != null && Timer > (decals.limiteTimer / 1) && isDecalValid == true) {
			isDecalValid = false;
			decals = null;
		}
	}
}
