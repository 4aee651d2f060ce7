/*
 * Drives a level-selection screen. On start, it hides the lock overlay of each stage whose saved
 * PlayerPrefs flag equals 1. Public handlers show and hide six mode panels held in modes, and the
 * levelpannel handlers store the chosen level number in a static field before loading a scene. The
 * panel handlers pair up by index, so mode2 shows modes[1] and backmode1 hides it again. The
 * unlock flags are only read, once, when Start runs.
 */
using UnityEngine;
using UnityEngine.UI;
public class selectionLevel : MonoBehaviour 
{

	
	/// <summary>
	/// Lock overlays for the first mode. Start indexes 0 to 4, so each of the six lock arrays needs
	/// at least five entries.
	/// </summary>
	public GameObject[] mode1locks;
	public GameObject[] mode2locks;
	public GameObject[] mode3locks;
	public GameObject[] mode4locks;
	public GameObject[] mode5locks;
	public GameObject[] mode6locks;
	
	/// <summary>
	/// Every levelpannel handler sets this just before its scene loads. Because it is static, the
	/// value outlives the scene change.
	/// </summary>
	public static int currentlvl;
	public static int currentlvl2;
	/// <summary>
	/// The open and close methods index this from 0 to 5, so it needs at least six entries.
	/// </summary>
	public GameObject[] modes;
	void Start()
	{
		// timeScale is global and survives scene loads, so this puts time back at normal speed on
		// entering the screen.
		Time.timeScale = 1;
					
		// PlayerPrefs.GetInt returns 0 for a missing key, so a lock stays visible until its flag
		// is saved as exactly 1. Any other value, such as 2, also leaves it shown.
		if (PlayerPrefs.GetInt("levelComplete1") == 1) {
			mode1locks [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt("levelComplete2") == 1) {
			mode1locks[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt("levelComplete3") == 1) {
			mode1locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("levelComplete4") == 1) {
			mode1locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("levelComplete5") == 1) {
			mode1locks[4].SetActive (false);
		}
		
		// Keys are shifted by one against indices: mode1 clears mode2locks[0] and mode5 clears
		// mode2locks[4].
		if (PlayerPrefs.GetInt("mode1") == 1) {
			mode2locks [0].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("mode2") == 1) {
			mode2locks[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mode3") == 1) {
			mode2locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mode4") == 1) {
			mode2locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mode5") == 1) {
			mode2locks[4].SetActive (false);
		}
		// The remaining modes use missionNlockK keys, where N is the mode number and K runs 1 to 5
		// for indices 0 to 4.
		if (PlayerPrefs.GetInt("mission3lock1") == 1) {
			mode3locks [0].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission3lock2") == 1) {
			mode3locks[1].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("mission3lock3") == 1) {
			mode3locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission3lock4") == 1) {
			mode3locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission3lock5") == 1) {
			mode3locks[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission4lock1") == 1) {
			mode4locks [0].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("mission4lock2") == 1) {
			mode4locks[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission4lock3") == 1) {
			mode4locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission4lock4") == 1) {
			mode4locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission4lock5") == 1) {
			mode4locks[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission5lock1") == 1) {
			mode5locks [0].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("mission5lock2") == 1) {
			mode5locks[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission5lock3") == 1) {
			mode5locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission5lock4") == 1) {
			mode5locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission5lock5") == 1) {
			mode5locks[4].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission6lock1") == 1) {
			mode6locks [0].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt("mission6lock2") == 1) {
			mode6locks[1].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission6lock3") == 1) {
			mode6locks[2].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission6lock4") == 1) {
			mode6locks[3].SetActive (false);
		}
		if (PlayerPrefs.GetInt("mission6lock5") == 1) {
			mode6locks[4].SetActive (false);
		}
		
	}
	/// <summary>
	/// Loads the scene named MainMenu, which must be listed in the build settings for the load to
	/// succeed.
	/// </summary>
	public void back()
	{
		Application.LoadLevel ("MainMenu");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	/// <summary>
	/// Hides modes[0], the panel that mode1 shows. In general, backmodeN hides modes[N], which
	/// modeN+1 shows.
	/// </summary>
	public void backmode()
	{
		modes [0].SetActive (false);
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
	}
	public void backmode1()
	{
		modes [1].SetActive (false);
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
	}
	public void backmode2()
	{
		modes [2].SetActive (false);
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
	}
	public void backmode3()
	{
		
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		modes [3].SetActive (false);
	}
	public void backmode4()
	{
		modes [4].SetActive (false);
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
	}
	public void backmode5()
	{
		
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		modes [5].SetActive (false);
	}
	// Update is called once per frame
	
	void Update () 
	{

	}
	/// <summary>
	/// Shows one panel without hiding the others, so opening two modes in turn leaves both panels
	/// active.
	/// </summary>
	public void mode1()
	{
		modes [0].SetActive (true);
		
	}
	public void mode2()
	{
		modes [1].SetActive (true);
	}
	
	public void mode3()
	{
		modes [2].SetActive (true);
		
	}
	public void mode4()
	{
		modes [3].SetActive (true);
		
	}
	public void mode5()
	{
		modes [4].SetActive (true);
	}
	public void mode6()
	{
		modes [5].SetActive (true);
	}
	/// <summary>
	/// The level number comes from the caller. For example, a button passing 3 sets currentlvl to
	/// 3, logs it, then loads level2.
	/// </summary>
	public void levelpannel(int levels)
	{
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel ("level2");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	/// <summary>
	/// Same steps as levelpannel and also loads level2. Among the six handlers, only the scene name
	/// differs.
	/// </summary>
	public void levelpannel2(int levels){
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel ("level2");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	public void levelpannel3(int levels)
	{
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel ("level3");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	public void levelpannel4(int levels)
	{
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel ("level4");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	public void levelpannel5(int levels)
	{
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel ("level5");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}
	/// <summary>
	/// Like the others, it writes currentlvl before LoadLevel, so the value is already set when
	/// level6 starts.
	/// </summary>
	public void levelpannel6(int levels)
	{
		
		currentlvl = levels;
		print (currentlvl);
		Application.LoadLevel("level6");
		if (PlayerPrefs.GetInt("removeads")==0)
		{
		}
		
		
	}

}
