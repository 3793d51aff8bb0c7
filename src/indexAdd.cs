using UnityEngine;

public class indexAdd : MonoBehaviour {

	public void Add() {
		string[] luck = PlayerPrefs.GetString ("history").Split ('|');
		// Caps index at Length - 2 so the empty first element is never shown. For "|A|B" it stops
		// at 1.
		if (luck.Length > GenerateLuck.index + 2) {
			GenerateLuck.index++;
		}
	}

	public void ZeroIndex() {
		// History opens at 1, the entry just before today's.
		GenerateLuck.index = 1;
	}
}
