/*
 * Each frame while today equals checkDay, shows the seconds left in the current minute, so at 45
 * seconds it shows 14.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class seconds : MonoBehaviour {
	public Text output; 
	int second = 59;
	int date;

	void Update () {
		date = GenerateLuck.Today ();
		if (date == PlayerPrefs.GetInt ("checkDay")) {
			output.text = (second - DateTime.Now.Second).ToString () + "\n СЕКУНДИ";
		} else {
			output.text = string.Empty;
		}
	}
}
