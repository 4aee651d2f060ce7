using UnityEngine;

/// <summary>
/// Empty stub: attaching it shows no advert and does nothing per frame.
/// </summary>
public class ChaiPing1001 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
