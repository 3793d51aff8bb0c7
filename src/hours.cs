using UnityEngine;
using UnityEngine.UI;
using System;

public class hours : MonoBehaviour {
	public Text output; 
	int hour = 23;
	int date;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		date = GenerateLuck.Today ();
		if (date == PlayerPrefs.GetInt ("checkDay")) {
			// Counts down to midnight. At 14:20:05 this shows 9, with 39 minutes and 54 seconds.
			output.text = (hour - DateTime.Now.Hour).ToString () + "\n ЧАСА";
		} else {
			output.text = string.Empty;
		}
	}
}
