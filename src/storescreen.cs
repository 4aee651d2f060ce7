/*
 * Runs a weapon store screen whose balance and purchases are kept in PlayerPrefs. storedd opens it
 * on the sniper page, and the next and back methods step one page at a time through shotgun, ak47,
 * m4 and sniper, hiding a page's buy button once its owned flag is 1. The buy methods deduct a
 * fixed price from totalpoints and set the owned flag, or else show TextObj for one second through
 * wait. The select methods set a Gun flag and close the screen, and Update redraws the balance
 * every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class storescreen : MonoBehaviour {
	public static storescreen Stor;
	public GameObject storescreened;
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject m4;
	public GameObject sniper;

	public GameObject buyyshotgun;
	public GameObject buyak477;
	public GameObject buym44;
	public GameObject buysniperr;

	public Text totalScore;
	public GameObject TextObj;

	// Use this for initialization

	void Start () {
		

	}
	void Update(){
		// The second GetInt argument is only a default. When the totalpoints key is missing, the
		// label shows 0 + points; once the key exists, its stored value is shown as is.
		totalScore.text = ": " + (PlayerPrefs.GetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + PlayerPrefs.GetInt ("points"))).ToString ();
	} // Update is called once per frame
		

	public void Freecoins(){
		PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") + 1000);
		// This text has no ": " prefix, but Update overwrites it on the next frame.
		totalScore.text = PlayerPrefs.GetInt ("totalpoints").ToString ();
		PlayerPrefs.Save ();

	}

	public void storedd(){
		sniper.SetActive (true);
		m4.SetActive (false);
		ak47.SetActive (false);
		storescreened.SetActive (true);
		shotgun.SetActive (false);
		if (PlayerPrefs.GetInt ("sniper") == 1) {
			buysniperr.SetActive (false);
		}

	}

	public void next1() {
		shotgun.SetActive (false);
		ak47.SetActive (true);

		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive (false);
		}
	}

	public void next2() {
		ak47.SetActive (false);
		m4.SetActive (true);
		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive (false);
		}
	}
	public void next3() {
		m4.SetActive (false);
		sniper.SetActive (true);
		if (PlayerPrefs.GetInt ("sniper") == 1) {
			buysniperr.SetActive (false);
		}
	}

	public void back2() {
		shotgun.SetActive (true);

		if (PlayerPrefs.GetInt ("shotgun") == 1) {
			buyyshotgun.SetActive (false);
		}
		ak47.SetActive (false);
	}
	public void back3() {
		ak47.SetActive (true);

		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive (false);
		}
		m4.SetActive (false);
	}
	public void back4() {
		m4.SetActive (true);

		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive (false);
		}
		sniper.SetActive (false);
	}


	public void mainback1() {
		// Sets the id that ChaPingShow uses and then calls it; only this exit path, from the
		// shotgun page, does so.
		Android_Unity_Ads.ChaPing_Id = 1002;
		Android_Unity_Ads.ChaPingShow ();
		shotgun.SetActive (false);
		storescreened.SetActive (false);
	}

	public void mainback2() {
		ak47.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback3() {
		m4.SetActive (false);
		storescreened.SetActive (false);
	}
	public void mainback4() {
		sniper.SetActive (false);
		storescreened.SetActive (false);
	}



	public void buyshotgun() {
		

		// The prices are 4000, 3000, 2000 and 1000 for shotgun, ak47, m4 and sniper. With 3500
		// points, this check fails, while buyak47 would succeed and leave 500.
		if (PlayerPrefs.GetInt ("totalpoints") >= 4000) {
			buyyshotgun.SetActive (false);
			PlayerPrefs.SetInt ("shotgun", 1);
			PlayerPrefs.SetInt ("totalpoints",PlayerPrefs.GetInt("totalpoints") - 4000);

		} else {
			TextObj.SetActive (true);
			StartCoroutine (wait ());
		}
	}
	public void buyak47() {
		

		if (PlayerPrefs.GetInt ("totalpoints") >= 3000) {
			buyak477.SetActive (false);
			PlayerPrefs.SetInt ("ak47", 1);
			PlayerPrefs.SetInt ("totalpoints",PlayerPrefs.GetInt("totalpoints") - 3000);



		} else {
			TextObj.SetActive (true);
			StartCoroutine (wait ());
		}
	}
	public void buym4() {
		

		if (PlayerPrefs.GetInt ("totalpoints") >= 2000) {
			buym44.SetActive (false);
			PlayerPrefs.SetInt ("m4", 1);
			PlayerPrefs.SetInt ("totalpoints",PlayerPrefs.GetInt("totalpoints") - 2000);

		} else {
			TextObj.SetActive (true);
			StartCoroutine (wait ());
		}
	}
	public void buysniper() {
		

		if (PlayerPrefs.GetInt ("totalpoints") >= 1000) {
			buysniperr.SetActive (false);
			PlayerPrefs.SetInt ("sniper", 1);
			PlayerPrefs.SetInt ("totalpoints",PlayerPrefs.GetInt("totalpoints") -1000);



		} else {
			TextObj.SetActive (true);
			StartCoroutine (wait ());
		}
	}
	public void selectshotgun() {
		// Sets only this gun's flag to 1 and does not clear the other Gun keys.
		PlayerPrefs.SetInt ("Gun2", 1);
		storescreened.SetActive (false);
	}
	public void selectak47() {
		PlayerPrefs.SetInt ("Gun3", 1);
		storescreened.SetActive (false);
	}
	public void selectm4() {
		PlayerPrefs.SetInt ("Gun4", 1);
		storescreened.SetActive (false);
	}
	public void selectsniper() {
		PlayerPrefs.SetInt ("Gun5", 1);
		storescreened.SetActive (false);
	}



	/// <summary>
	/// Hides the not-enough-points message one second after a failed buy. Each failed buy starts
	/// its own coroutine.
	/// </summary>
	IEnumerator wait (){
		yield return new WaitForSeconds (1f);
		TextObj.SetActive (false);
	}



}
