/*
 * Moves a menu ship back and forth along X. Every frame sets the velocity to plus or minus xspeed,
 * which Start forces to 5 whatever the inspector holds. Each SwitchDir trigger flips the direction
 * and turns the ship to yaw 90 when heading right or 270 when heading left.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class MenuMovement : MonoBehaviour {
	
	public float xspeed;
	public bool WeShouldGoRight= true;
	private MeshRenderer meshr;
	public Material[] Ships;

	// Use this for initialization
	void Start () {
		xspeed = 5;
	
		
		meshr = GetComponent<MeshRenderer> ();
		meshr.material = Ships [0];
	}
	
	// Update is called once per frame
	void Update () {
		
		Move(WeShouldGoRight);
	}
	
	void OnTriggerEnter(Collider hit) {
		if (hit.tag == "SwitchDir") {

			WeShouldGoRight = !WeShouldGoRight;
			if (WeShouldGoRight) {
				transform.rotation = Quaternion.Euler (new Vector3 (0, 90, 0));
			}
			if (!WeShouldGoRight) {
				transform.rotation = Quaternion.Euler(new Vector3(0,270,0)); 
			}





		}
	}
	
	void Move(bool moveRight) {
		float xvelocity = moveRight ? xspeed : -xspeed;

		GetComponent<Rigidbody>().velocity = new Vector3(xvelocity, 0, 0);
	}


}
