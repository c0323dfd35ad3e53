/*
 * Turns input into thrust, steering and boost for a car, passing game state between scripts
 * through PlayerPrefs keys. Start records the spawn pose and schedules startGame after three
 * seconds, and thrust is held at zero until play starts. Each Update reads the "starter", "Boost",
 * team score and "respawn" keys and decides from the scene name or the player count whether play
 * may begin. It then writes Thrust and Steering into the GOdrive component.
 */
using System;
using UnityEngine;


[RequireComponent(typeof (GOdrive))]
public class GUIDEdrive : MonoBehaviour
{
	// This script should work on anything, but this script code is directed towards the BALL GAME cars

    GameObject[] gameObjects;
    public GameObject myself;
	public GameObject theBall;
	public string daKey; 		
    public Quaternion startRot;
	public Vector3 startPos;
	public GameObject[] playersJoined;
	public int pJoined;
	private GOdrive vehicleGUIDE;

	public int boost;

	public float thrust; 

	public bool thrustBool;

	public bool reSpawner;
	public int reSpawn;
	public int playersJoinedInt;

	// scores on server
	public int team1score;
	public int team2score;

	public int newBoost;

	public float davertAxes;

	public bool canStart; // starts game
	public bool firstHit; // Starts drop of ball on first hit

	public bool rpcSent; // checks if rpc was called

	public int starter; // 1 means the game has filled up and is ready

	// Use this for initialization
	void Start ()
	{
		
		Invoke ( "startGame", 3);
		PlayerPrefs.SetInt ( "starter", 0);
		rpcSent = false;
		canStart = false;
		firstHit = false;
		thrustBool = false;
		daKey = "space";
		PlayerPrefs.SetInt ("respawn", 0);
		myself = GameObject.FindGameObjectWithTag ("Player");
		startPos = transform.position;
		startRot = transform.rotation;
		reSpawner = false;
           vehicleGUIDE = GetComponent<GOdrive>();
	}

	public void startGame()
		{
		canStart = true;
		}
		
	/// <summary>
	/// A "booster" trigger refills newBoost to 100, and the first touch of either team spawn sets
	/// firstHit; later touches change nothing.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "booster") {

			newBoost = 100; // 100% full capacity
		}

		if(other.gameObject.tag == "team1spawn" && firstHit == false)
					{
			firstHit = true;
					}

		if(other.gameObject.tag == "team2spawn" && firstHit == false)
					{
			firstHit = true;
			print ("deleted spawner2");
					}

	}

  public void OnGUI()
	{
		
	}

	/// <summary>
	/// Keeps the car's yaw, dropping any pitch and roll, so the car lands upright.
	/// </summary>
	public void flipOver ()
	{
		
		transform.rotation = Quaternion.AngleAxis(transform.eulerAngles.y,Vector3.up);

	}

	   
	void Update ()
	{

		starter = PlayerPrefs.GetInt ("starter");

		// Space is also the thrust key, so this only acts before the game has started.
		if (Input.GetKeyDown("space") && !canStart)
		{
			// Rights the car, then starts play only if another script has set "starter" to 1.
			flipOver();
			if (starter == 1) {
				canStart = true;
			}
			if (starter == 0) {
			canStart = false;
			}
		}

		// These scenes force play on every frame and clear thrustBool, while verseBots5 only
		// clears thrustBool.
		if (Application.loadedLevelName == "training") {
			thrustBool = false;
			canStart = true;		
		}

		if (Application.loadedLevelName == "verseBots1") {
			thrustBool = false;
			canStart = true;		
		}

		if (Application.loadedLevelName == "verseBots2") {
			thrustBool = false;
			canStart = true;		
		}

		if (Application.loadedLevelName == "verseBots3") {
			thrustBool = false;
			canStart = true;		
		}

		if (Application.loadedLevelName == "verseBots4") {
			thrustBool = false;
			canStart = true;		
		}

		if (Application.loadedLevelName == "verseBots5") {
			thrustBool = false;
		}


		// If either boost value is below 1, the top speed drops back to 33 and the trail is
		// hidden.
		if (boost < 1) {
		vehicleGUIDE.topSpeedMPH = 33f;

			GameObject trailEffect = transform.FindChild("boostEffect").gameObject;
			trailEffect.gameObject.SetActive (false);
				}

		if (newBoost < 1) {
			vehicleGUIDE.topSpeedMPH = 33f;

			GameObject trailEffect = transform.FindChild("boostEffect").gameObject;
			trailEffect.gameObject.SetActive (false);
		}

		// The value is read before the write, so boost lags newBoost by one frame: boosting from
		// 100 stores 99, which is read back on the next frame.
		boost = PlayerPrefs.GetInt ("Boost");
		PlayerPrefs.SetInt ("Boost", newBoost);

		// pJoined still holds the previous frame's Player count here, because it is refreshed
		// further down.
		if (Application.loadedLevelName == "2" && pJoined == 2)
				{
			canStart = true;
				}
		if (Application.loadedLevelName == "4" && pJoined == 4)
				{		
			canStart = true;
				}
		
		if (Application.loadedLevelName == "6" && pJoined == 6)
				{		
					canStart = true;
				}

		team1score = PlayerPrefs.GetInt ("team1current");
		team2score = PlayerPrefs.GetInt ("team2current");


		if (!canStart) {
			thrust = 0f;
				}

		if (thrust < 0) {
			thrust = 0f;
				}

		// After space is released, thrust falls by 1 per frame, so a full 200 takes 200 frames to
		// reach 0. The release frame only clears thrustBool, so the decay starts one frame later.
		if (thrustBool == false && thrust > 0 && canStart == true) {
			thrust = thrust - 1f;
		}






		if (canStart) {
			if (CFInput.GetKey(KeyCode.Space) )
			{
				
				thrustBool = true;
				thrust = 200f;
			}
			
			else if (thrust != 0)
			{
				thrustBool = false;
			}
		}

		// Respawner
		reSpawn = PlayerPrefs.GetInt ("respawn");

		// Another script sets "respawn" to 1; the pose is restored and the key is cleared so the
		// reset happens once.
		if (reSpawn == 1) {
						transform.position = startPos;
		transform.rotation = startRot;
						PlayerPrefs.SetInt ("respawn", 0);
		reSpawner = true;
				}


		playersJoined = GameObject.FindGameObjectsWithTag("Player");
		pJoined = playersJoined.Length;

		 davertAxes =  CFInput.GetAxis ("Vertical");


		// Controller Code


		GetComponent<GOdrive> ().Thrust = thrust;
		 GetComponent<GOdrive> ().Steering = CFInput.GetAxis ("Horizontal");

		if (canStart) {
		if (davertAxes > 0.9 && boost > 0) {
			GameObject trailEffect = transform.FindChild("boostEffect").gameObject;
			trailEffect.gameObject.SetActive (true);
			vehicleGUIDE.topSpeedMPH = 49f;
			
			// Random.Range with int bounds excludes the upper bound, so this always subtracts 1.
			newBoost = boost - UnityEngine.Random.Range(1,2);


		}

		if (davertAxes < -0.99) 
		{
			// Full reverse replaces the thrust written above with the negative axis value for this
			// frame.
			vehicleGUIDE.Thrust = davertAxes;


		}

		if (davertAxes < 0.95) {
			GameObject trailEffect = transform.FindChild("boostEffect").gameObject;
			trailEffect.gameObject.SetActive (false);
		}
		}

		// This destroys the extra blocker that forces folks in the middle
		if (pJoined == 2) {
			gameObjects = GameObject.FindGameObjectsWithTag ("blocker");
			for (var i = 0; i < gameObjects.Length; i++) {
				GameObject.Destroy (gameObjects [i]);
			}
		}
	}

  void DestroyAllObjects() {
		gameObjects = GameObject.FindGameObjectsWithTag ("blocker");
		for (var i = 0; i < gameObjects.Length; i ++) {
			GameObject.Destroy(gameObjects[i]);
		}
	}

/// <summary>
/// Restores the position and rotation recorded in Start without touching the respawn key.
/// </summary>
public void ReturnToStart ()
	{
	print ("returned");
	transform.position = startPos;
	transform.rotation = startRot;
	print ("Returned by other script");
	}




	
	}
