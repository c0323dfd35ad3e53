/*
 * Button handlers that load either the menu scene or arena1.
 */
using UnityEngine;

public class menuClicker : MonoBehaviour {

	void Start() {
	
	}
		public void goToMenu() {
				Application.LoadLevel("menu");
		}
		public void startArena(){
				print("start");
				Application.LoadLevel("arena1");
		}
}
