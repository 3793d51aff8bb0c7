using UnityEngine;
using UnityEngine.UI;
using System;

public class minutes : MonoBehaviour {
	public Text output; 
	int minute = 59;
	int date;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		date = GenerateLuck.Today ();
		if (date == PlayerPrefs.GetInt ("checkDay")) {
			// At 14:20:05 this shows 39. Together with hours and seconds it counts to midnight.
			output.text = (minute - DateTime.Now.Minute).ToString () + "\n МИНУТИ";
		} else {
			output.text = string.Empty;
		}
	}
}
