/*
 * Moves the second player laser forward along Z at bulletSpeed. Touching an Enemy, BulletEnd or
 * Forcefield trigger clears Shooting.bulletTwoInAir and destroys it, with no bonus roll.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class PlayerBulletTwo : MonoBehaviour {

	public float bulletSpeed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	GetComponent<Rigidbody> ().velocity = new Vector3(0,0,bulletSpeed);

	}

	void OnTriggerEnter(Collider hit) {
		if (hit.tag == "Enemy" || hit.tag == "BulletEnd") { 
		Shooting.bulletTwoInAir = false; 
		Destroy (gameObject); 
	}

		if (hit.tag == "Forcefield") { 
			Shooting.bulletTwoInAir = false; 
			Destroy (gameObject); 
		}
		
	}
	
}
