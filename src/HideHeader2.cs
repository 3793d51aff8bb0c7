/*
 * Each frame, shows the header only while the stored checkDay equals GenerateLuck.Today(), and
 * blanks it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class HideHeader2 : MonoBehaviour {

	public Text header;

	void Update () {
		if(GenerateLuck.Today () != PlayerPrefs.GetInt("checkDay"))
		{
			header.text = string.Empty;
		}
		else
		{
			header.text = "-----------------------------\nСЛЕДВАЩ КЪСМЕТ СЛЕД\n-----------------------------";
		}
	}
}
