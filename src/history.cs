/*
 * Each frame, shows the history entry that sits GenerateLuck.index places before the last
 * '|'-separated part.
 */
using UnityEngine;
using UnityEngine.UI;

public class history : MonoBehaviour {

	public Text output;
	string[] lucks;

	void Update () {
		lucks = PlayerPrefs.GetString ("history").Split ('|');

		if (lucks.Length < 3) {
			output.text = "Нямате предишни късмети!";
		} else {
			// For "|A|B" with index 1, this picks lucks[1], which is "A".
			output.text = lucks [(lucks.Length - 1) - GenerateLuck.index];
		}

	}
}
