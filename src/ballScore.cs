/*
 * Tracks goals for the ball. When its trigger enters an object tagged goal1 or goal2, it plays
 * sounds, shows that side's banner and confetti, and adds one to the matching team score in
 * PlayerPrefs. Three seconds later, Scored hides the banners, stops the ball, puts it back at its
 * Awake position and sets PlayerPrefs flags. At seven seconds, noCelebrate hides the confetti.
 */
using UnityEngine;
using UnityEngine.UI;



[RequireComponent(typeof(AudioSource))]
public class ballScore : MonoBehaviour {

	public int team1score;
	public int team2score;
	public bool hitGoal;
	public GameObject player;
	public GUIDEdrive playerScript;
	public Rigidbody rb;
	public bool firstHit;
	public Vector3 startPos;

	public AudioClip hitBall;
	public AudioClip goalSound;
	public AudioClip cheer;
	

	AudioSource audio;

	public GameObject redd;
	public GameObject bluee;
	public GameObject redconfetti;
	public GameObject blueconfetti;
	// Use this for initialization
	void Awake () {
		startPos = transform.position;
	}

	void Start () {
		audio = GetComponent <AudioSource>();
		redd = GameObject.FindGameObjectWithTag ("redGoal");
		// Each tagged object is found while still active, then hidden, because
		// FindGameObjectWithTag only returns active objects.
		redd.SetActive (false);

		bluee = GameObject.FindGameObjectWithTag ("blueGoal");
		bluee.SetActive (false);

		blueconfetti = GameObject.FindGameObjectWithTag ("blueconfetti");
		blueconfetti.SetActive (false);

		redconfetti = GameObject.FindGameObjectWithTag ("redconfetti");
		redconfetti.SetActive (false);

		firstHit = false;
		player = GameObject.FindGameObjectWithTag ("Player");

		hitGoal = false;
		rb = GetComponent<Rigidbody> ();

	}
	
	// Update is called once per frame
	void Update () {
		// Reread every frame so a goal adds to the latest stored value, e.g. stored 2 is written
		// back as 3.
		team1score = PlayerPrefs.GetInt ("team1current");
		team2score = PlayerPrefs.GetInt ("team2current");


	}

	public void OnTriggerEnter (Collider other){


		if (other.gameObject.tag == "goal1" && hitGoal == false) {
				audio.PlayOneShot (goalSound, 1.1f);
				audio.PlayOneShot (cheer, 1.1f);
			PlayerPrefs.SetInt ("team1current", team1score + 1);
			// hitGoal ignores further goal triggers until Scored clears it, so one goal counts
			// once.
			hitGoal = true;

			Invoke ("Scored", 3f);

			bluee.SetActive (true);
			blueconfetti.SetActive (true);
			Invoke ("noCelebrate", 7f);

		}


		if (other.gameObject.tag == "goal2" && hitGoal == false) {
				audio.PlayOneShot (goalSound, 1.1f);
				audio.PlayOneShot (cheer, 1.1f);
			redd.SetActive (true);
			redconfetti.SetActive (true);
			PlayerPrefs.SetInt ("team2current", team2score + 1);
			hitGoal = true;
			Invoke ("Scored", 3f);
			Invoke ("noCelebrate", 7f);

		}
	}

	public void noCelebrate(){
		blueconfetti.SetActive (false);
		redconfetti.SetActive (false);
	}

	public void Scored(){
		print ("score");

		PlayerPrefs.SetInt ("restartNow", 1);

		PlayerPrefs.SetInt ("startaiPos", 1);
		redd.SetActive (false);
		bluee.SetActive (false);

		rb.velocity = Vector3.zero;


		PlayerPrefs.SetInt ("startPos", 1);

		transform.position = startPos;



		PlayerPrefs.SetInt ("respawn", 1);

		hitGoal = false;
	}
}
