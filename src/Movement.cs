/*
 * Moves the player ship from the Horizontal and Vertical input axes and holds game-wide state
 * (level, score, lives, high score and times) in static obscured fields that other scripts read
 * and write. Start restores the level from ObscuredPrefs. Update steers and tilts the ship while
 * Shooting.allowedtoMove is true, and otherwise lets it drift to a stop while tumbling.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Movement : MonoBehaviour {
	
	public ObscuredFloat Sidewaysspeed; 

	public static ObscuredInt Level; 
	public static ObscuredInt score;
	public static ObscuredInt lives;
	public static ObscuredInt highscore;
	public static ObscuredFloat timesurvived;
	public static ObscuredFloat bestTime;
	public static ObscuredBool rushMode;
	private MeshRenderer meshr;
	public Material[] Ships;
	private ObscuredBool boundary;
	
	
	
	// Use this for initialization
	void Start () {

		// GetInt gives 0 for a missing key, so a fresh game starts at level 1 with 3 lives;
		// otherwise lives keeps its current static value.
		Level = ObscuredPrefs.GetInt ("level");
		if (Level == 0) {
			Level = 1;
			lives = 3;
		}
	

		meshr = GetComponent<MeshRenderer> ();
		meshr.material = Ships [0];
	}
	
	void Update () {



		if (Shooting.allowedtoMove) {
			// Rotation is reset each frame, so the tilt below is absolute, not cumulative; full
			// right input gives a Z angle of -10 degrees.
			transform.rotation = Quaternion.Euler (new Vector3(0,0,0));
			Vector3 pos = new Vector3 (Input.GetAxis ("Horizontal") * 1.3f, Input.GetAxis ("Vertical") * 1.3f, 0);
			// The velocity is in units per second, whatever the frame rate. For example, 8 × 1.3
			// gives about 10 units per second at full stick.
			GetComponent<Rigidbody> ().velocity = new Vector3 (pos.x * Sidewaysspeed, pos.y * Sidewaysspeed, 0);
			// While the ship touches a Boundary trigger it stays level.
			if (!boundary) {
				transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x - 10 * Input.GetAxis ("Vertical"), 0, transform.rotation.eulerAngles.z - 10 * Input.GetAxis ("Horizontal")));
			}

		} else {
			// Velocity drops to 5% each frame, so 10 becomes 0.5 and then 0.025, while the ship
			// spins 1–3 degrees about a random axis.
			GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x*.05f,GetComponent<Rigidbody> ().velocity.y*.05f,0);
			transform.Rotate(new Vector3(UnityEngine.Random.Range(0,90),UnityEngine.Random.Range(0,90),UnityEngine.Random.Range(0,90)), UnityEngine.Random.Range(1,4));
		}
	}
	
	
	void OnTriggerEnter(Collider hit) {
		if (hit.tag == "Boundary") {
			boundary = true;
			// Entering a boundary pins the ship to Z = -4.
			transform.position = new Vector3(transform.position.x, transform.position.y, -4); 
			
			
		}
	}
	
	void OnTriggerExit(Collider hit) {
		if (hit.tag == "Boundary") {
			boundary = false;
		
		}
	}
}
