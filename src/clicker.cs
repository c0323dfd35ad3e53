/*
 * Handles UI button clicks that switch scenes, and keeps state between scenes in PlayerPrefs:
 * coins, the chosen car and its level, the last customize room and the match size. The five
 * customize scenes form a ring that clickLeft and clickRight step through. clickPlay stores the
 * car from the current scene and returns to the menu, where startLevel opens the stored level.
 * Match buttons save a size that OnAdvertisementFinished reads back to load the matching scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class clicker : MonoBehaviour {
	/// <summary>
	/// Match size as 2, 4 or 6, mirrored in the "goingTo" key.
	/// </summary>
	public int goingTo;
	public string daLevel;
	/// <summary>
	/// Loaded only in Start, so the label shows the count at scene load plus spending in
	/// clicktoSpin.
	/// </summary>
	public int coins;
	public GUIStyle GUIStyle2;
	public string theMessage;
	// Use this for initialization
	void Start () {
		coins = PlayerPrefs.GetInt("coins");
		daLevel = PlayerPrefs.GetString("selectedLevel", "verseBots");
	}
	
	// Update is called once per frame
	void Update () {
		// Reread each frame so startLevel uses the latest selectedLevel from PlayerPrefs; until a car
		// is chosen it is verseBots, the level that startSingle opens.
		daLevel = PlayerPrefs.GetString("selectedLevel", "verseBots");
	}
	/// <summary>
	/// Draws the coin count and the last message 30 pixels apart, on every scene except the menu.
	/// </summary>
	void OnGUI(){
		if(Application.loadedLevelName != "menu"){
			GUI.Label(new Rect(10,10,Screen.width,Screen.height),"Coins: " + coins, GUIStyle2);
			GUI.Label(new Rect(10,40,Screen.width,Screen.height),theMessage, GUIStyle2);
		}
	}
	public void goMenu(){
		Application.LoadLevel("menu");
	}
	public void goMulti(){
		Application.LoadLevel("multi");
	}
	public void clickTraining(){
		Application.LoadLevel("training");
	}
	public void clicktoSpin(){
		// A spin costs 5 coins, so the balance must be at least 5; with exactly 5 it drops to 0
		// and is saved.
		if(coins > 4){
			Application.LoadLevel("unbox");
			coins = coins - 5;
			PlayerPrefs.SetInt("coins",coins);
		}
		if(coins < 5){
			theMessage = "Not enough coins";
		}
	}
		/// <summary>
		/// Steps backwards through the ring: customizecar goes to customizecar5, and customizecar2
		/// wraps to customizecar.
		/// </summary>
		public void clickLeft(){
			PlayerPrefs.SetString("lastRoom",Application.loadedLevelName);
			if(Application.loadedLevelName == "customizecar"){
				Application.LoadLevel("customizecar5");
			}
			if(Application.loadedLevelName == "customizecar5"){
				Application.LoadLevel("customizecar4");
			}
			if(Application.loadedLevelName == "customizecar4"){
				Application.LoadLevel("customizecar3");
			}
			if(Application.loadedLevelName == "customizecar3"){
				Application.LoadLevel("customizecar2");
			}
			if(Application.loadedLevelName == "customizecar2"){
				Application.LoadLevel("customizecar");
			}
		}
	public void startSingle(){
		Application.LoadLevel("verseBots");
	}
	public void startLevel(){
		Application.LoadLevel(daLevel);
	}
	/// <summary>
	/// Same ring forwards, so customizecar5 wraps to customizecar.
	/// </summary>
	public void clickRight(){
		PlayerPrefs.SetString("lastRoom",Application.loadedLevelName);
		if(Application.loadedLevelName == "customizecar"){
			Application.LoadLevel("customizecar2");
		}
		if(Application.loadedLevelName == "customizecar2"){
			Application.LoadLevel("customizecar3");
		}
		if(Application.loadedLevelName == "customizecar3"){
			Application.LoadLevel("customizecar4");
		}
		if(Application.loadedLevelName == "customizecar4"){
			Application.LoadLevel("customizecar5");
		}
		if(Application.loadedLevelName == "customizecar5"){
			Application.LoadLevel("customizecar");
		}
	}
		/// <summary>
		/// In customize scene N it stores level verseBotsN and car N, then returns to the menu;
		/// from the menu it opens the first customize scene instead.
		/// </summary>
		public void clickPlay(){
			if(Application.loadedLevelName == "customizecar"){
				PlayerPrefs.SetString("selectedLevel","verseBots1");
				PlayerPrefs.SetInt("selectedCarr",1);
				Application.LoadLevel("menu");
			}
			if(Application.loadedLevelName == "customizecar2"){
				PlayerPrefs.SetString("selectedLevel","verseBots2");
				PlayerPrefs.SetInt("selectedCarr",2);
				Application.LoadLevel("menu");
			}
			if(Application.loadedLevelName == "customizecar3"){
				PlayerPrefs.SetString("selectedLevel","verseBots3");
				PlayerPrefs.SetInt("selectedCarr",3);
				Application.LoadLevel("menu");
			}
			if(Application.loadedLevelName == "customizecar4"){
				PlayerPrefs.SetString("selectedLevel","verseBots4");
				PlayerPrefs.SetInt("selectedCarr",4);
				Application.LoadLevel("menu");
			}
			if(Application.loadedLevelName == "customizecar5"){
				PlayerPrefs.SetString("selectedLevel","verseBots5");
				PlayerPrefs.SetInt("selectedCarr",5);
				Application.LoadLevel("menu");
			}
			if(Application.loadedLevelName == "menu"){
				PlayerPrefs.SetString("lastRoom","menu");
				Application.LoadLevel("customizecar");
			}
		}
	/// <summary>
	/// The size is saved so it survives the scene load and can be read back after an ad.
	/// </summary>
	public void click1v1(){
		goingTo = 2;
		PlayerPrefs.SetInt("goingTo",2);
		Application.LoadLevel("2");
	}
	public void click2v2(){
		goingTo = 4;
		PlayerPrefs.SetInt("goingTo",4);
		Application.LoadLevel("4");
	}
	public void click3v3(){
		goingTo = 6;
		PlayerPrefs.SetInt("goingTo",6);
		Application.LoadLevel("6");
	}


	//advertisements 
	public void ShowAdvertisement(){
		// Nothing is shown unless an ad is ready; the callback compares the result's name, so any
		// result other than Finished or Skipped is ignored.
		if (Advertisement.isReady()){
			var options = new ShowOptions {pause = true, resultCallback = result => {
					if(result.ToString() == "Finished"){
						OnAdvertisementFinished();
					}
					if(result.ToString() == "Skipped"){
						OnAdvertisementSkipped();
					}
				}
			};Advertisement.Show (null, options);
		}
	}
	public void OnAdvertisementFinished(){
		// An unset key reads as 0, which matches no branch, so no scene loads.
		goingTo = PlayerPrefs.GetInt("goingTo");
		if(goingTo == 2){
			Application.LoadLevel("2");
		}
		if(goingTo == 4){
			Application.LoadLevel("4");
		}
		if(goingTo == 6){
			Application.LoadLevel("6");
		}
	}
	public void OnAdvertisementSkipped(){
	
	}
}
