/*
 * A decal spot that shows more projector meshes as hits build up. Start caches each projector's
 * MeshRenderer and hides it. Both update methods raise a level and enable that many renderers from
 * the start of the array, and nothing here lowers a level, so the visible decals only grow.
 * Because of ExecuteInEditMode, Start also runs in the editor. Gizmos draw an icon and the three
 * hit sizes.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DecalStaticUnit : MonoBehaviour {
	
	/// <summary>
	/// DecalStaticManager reads x and y as half-sizes, while the gizmos draw these values as full
	/// cube sizes.
	/// </summary>
	public UnityEngine.Vector3 hitWeak;
	public UnityEngine.Vector3 hitStrong;
	public UnityEngine.Vector3 hitDismember;
	private int bloodLevel = 0;
	private int bloodLevelDismember = 0;
	
	[SerializeField]
	private bool ShowInEditor;
	
	public GameObject[] projectors = new GameObject[]{null, null, null, null, null};
	public GameObject[] projectorsDismember = new GameObject[]{};
	
	MeshRenderer[] meshRenderer = new MeshRenderer[]{};
	MeshRenderer[] meshRendererDismember = new MeshRenderer[]{};
	
	void Start () {
		GetMesh();
	}
	
	void GetMesh() {
	
		meshRenderer = new MeshRenderer[projectors.Length];
		meshRendererDismember = new MeshRenderer[projectorsDismember.Length];
		
		for (int i = 0 ; i < meshRenderer.Length ; i++ ) {
			meshRenderer[i] = projectors[i].GetComponent<MeshRenderer>();
			meshRenderer[i].enabled = false;
		}
		
		for (int i = 0 ; i < meshRendererDismember.Length ; i++ ) {
			meshRendererDismember[i] = projectorsDismember[i].GetComponent<MeshRenderer>();
			meshRendererDismember[i].enabled = false;
		}
	}
	
	public void UpdateProjectors( int _intensity ) {
		// The level grows by intensity plus 1 and is capped at the projector count. With 5
		// projectors, intensity 1 gives 2, then 4, then 5 after the cap.
		bloodLevel += _intensity + 1;
		
		if (bloodLevel >  projectors.Length ) {
			bloodLevel = projectors.Length;
		}
		
		for (int i = 0 ; i < bloodLevel ; i++ ) {
			meshRenderer[i].enabled = true;
		}
	}
	
	public void UpdateProjectors_Dismember( int _intensity ) {
		bloodLevelDismember += _intensity + 1;
		
		if (bloodLevelDismember >  projectorsDismember.Length ) {
			bloodLevelDismember = projectorsDismember.Length;
		}
		
		for (int i = 0 ; i < bloodLevelDismember ; i++ ) {
			meshRendererDismember[i].enabled = true;
		}
	}
	
	//GIZMOS GIZMOS GIZMOS
	void OnDrawGizmos() {
		Gizmos.DrawIcon (transform.position, "decalIcon.png", true);
	}
	
	//GIZMOS GIZMOS GIZMOS
	void OnDrawGizmosSelected ()  {
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireCube(transform.position, hitWeak);
		Gizmos.color = Color.blue;
		Gizmos.DrawWireCube(transform.position, hitStrong);
		Gizmos.color = Color.red;
		Gizmos.DrawWireCube(transform.position, hitDismember);
	}
}
