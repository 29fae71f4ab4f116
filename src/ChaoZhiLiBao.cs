/*
 * Shows a purchase offer that hides itself and mSprite at start if the saved "Chaozhi" preference
 * is 1; clicking it opens the buy window and its barrier.
 */
using UnityEngine;

public class ChaoZhiLiBao : MonoBehaviour {

	TweenPosition mTween;
	public GameObject gBuyWindow;
	public GameObject gBarrier;
	public GameObject mSprite;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("Chaozhi") && PlayerPrefs.GetInt ("Chaozhi") == 1) {
			mSprite.SetActive(false);
			this.gameObject.SetActive (false);
		}
		mTween = this.gameObject.GetComponent<TweenPosition> ();
	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnClick(){
		gBuyWindow.SetActive (true);
		gBarrier.SetActive (true);
	}
}
