/*
 * Steps the history index back by one; from 1 or below, it also swaps back to the Home panel.
 */
using UnityEngine;

public class indexDeduct : MonoBehaviour {

	public GameObject Home;
	public GameObject History;

	public void Deduct() {
		if(GenerateLuck.index > 1) {
			GenerateLuck.index--;
		}
		else {
			GenerateLuck.index--;
			Home.SetActive (true);
			History.SetActive (false);
		}
	}
}
