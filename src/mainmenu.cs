/*
 * Runs a main-menu screen. On start it sets an ad id and calls a show method, resets game speed,
 * keeps the screen awake, and on first launch shows the skip button after ten seconds. Its public
 * methods serve as button handlers that switch panels, open store pages or load scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainmenu : MonoBehaviour {
	Rect stringToEditA = new Rect();
	GUIStyle lbladd;
	public GameObject levelsel, quitmenu, main;
	public Sprite LevelLock;
	public GameObject img,skipButton;
	float sliderValue;
	public Slider slider;
	public float screenWidth = 1280;
	public float screenHeight = 800;

	// Use this for initialization
	void Start () {
		Android_Unity_Ads.ChaPing_Id = 1002;
		Android_Unity_Ads.ChaPingShow ();
		sliderValue = 0;
		// Time.timeScale persists across scene loads, so this undoes a pause left over from
		// another scene.
		Time.timeScale = 1.0f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// GetInt returns 0 for a missing key, so only the first launch enters this branch.
		if (PlayerPrefs.GetInt ("FirstTime") == 0) { 
			print ("sdfdkkkkkkkk");
			PlayerPrefs.SetInt ("FirstTime",1);
			// Invoke finds the method by its name string, so renaming skipbtn breaks this call
			// without any compiler error.
			Invoke ("skipbtn", 10f);
		
		} 
			
	}
	public void sliderValues(){
		sliderValue =  slider.GetComponent<Slider> ().value;

		print ("valuess"+sliderValue);

	}

	public void skip(){
		img.SetActive (false);
		skipButton.SetActive (false);
	}
	public void skipbtn(){

		skipButton.SetActive (true);
	}
		
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// The saved counter alternates between presses. The first press stores 1 and does
			// nothing, and the second press prints and resets the counter to 0.
			PlayerPrefs.SetInt ("QuitAds", PlayerPrefs.GetInt ("QuitAds") + 1);
			if (PlayerPrefs.GetInt ("QuitAds") == 1) {
			} else {
				print ("HEYZAP");
				PlayerPrefs.SetInt ("QuitAds", 0);
			}

		}
	
	}

	public void RemoveAds(){
		print ("ads removed");
	}

	public void rateus (){
	

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");




	}
	public void moregame(){
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000"); 

	}
	public void playy(){
		Application.LoadLevel ("mymainmenu");
	}
	public void yes(){

	}
	public void no(){
		main.SetActive (true);
		quitmenu.SetActive (false);
	}
	public void reward(){
		print("clickeddddddd");
	}

	public void click(){
		// This loads by build index, unlike playy, which loads by scene name.
		Application.LoadLevel (9);
		

	}

}
