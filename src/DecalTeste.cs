/*
 * Test component driven by keys: S shows the decal object, W hides it (S wins if both go down in
 * the same frame), and Q clones decalPrefab at the decal's position and rotation as a child of
 * this object.
 */
using UnityEngine;

public class DecalTeste : MonoBehaviour {

    public GameObject decal;
    public GameObject decalPrefab;
    public DS_DecalsMeshRenderer mesh;
    public DS_DecalProjector projector;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


        if (Input.GetKeyDown(KeyCode.S))
        {
            decal.SetActive(true);
        }
        else if (Input.GetKeyDown(KeyCode.W))
        {
            decal.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            GameObject newDecal = Instantiate(decalPrefab, decal.transform.position, decal.transform.rotation);
            newDecal.transform.parent = gameObject.transform;
        }
    }
}
