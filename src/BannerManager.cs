/*
 * Shows one banner at a time, hiding the current one and activating the next on a timer driven by
 * the 15fps tick.
 */
using UnityEngine;

public class BannerManager : MonoBehaviour {
	public GameObject[] banners = new GameObject[0];
	public float switchTimer;
	int indice;
	float timer;

	// Use this for initialization
	void Start () {
		TimeManager.OnUpdate15fps += Update15;
		SetBanner ();
	}

	void OnDestroy() {
		TimeManager.OnUpdate15fps -= Update15;
	}
	
	void Update15() {
			// Adds four fixed timesteps per tick; once the total reaches switchTimer the banner
			// changes and the count restarts.
			timer += Time.fixedDeltaTime*4;
			if(timer >= switchTimer) { SetBanner(); timer = 0.0f; }
	}

	void SetBanner() {
		// indice starts at 0, so Start hides banner 0 and shows banner 1, or banner 0 again when
		// there is only one.
		banners[indice].SetActive(false);
		indice ++;
		if(indice >= banners.Length) indice = 0;
		banners[indice].SetActive(true);
	}
}
