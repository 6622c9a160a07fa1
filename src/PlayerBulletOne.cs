/*
 * Moves the first player laser forward along Z at bulletSpeed. Touching a BulletEnd, Enemy or
 * Forcefield trigger clears Shooting.bulletOneInAir and destroys the laser, so it can be fired
 * again.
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

public class PlayerBulletOne : MonoBehaviour {
	
	public float bulletSpeed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Rigidbody> ().velocity = new Vector3(0,0,bulletSpeed);
		
	}
	
	void OnTriggerEnter(Collider hit) {
		if (hit.tag == "BulletEnd") {  
			Shooting.bulletOneInAir = false; 
			Destroy (gameObject); 
		}
		
		
		if (hit.tag == "Enemy") { 
			Shooting.bulletOneInAir = false; 
			
			// The integer Range excludes its upper bound, so the roll is 0–34 and only 7 grants
			// double shot: a 1 in 35 chance per hit, and only when double shot is not already on.
			// The LaserText label turns red to show it.
			int random = UnityEngine.Random.Range(0,35);
			
			if (random == 7 && Shooting.doubleShot == false) {
				
				Text laserText = GameObject.Find("LaserText").GetComponent<Text>();

				laserText.color = new Color(1, 0, 0, 1f);
				Shooting.doubleShot = true;
				
				
			}
			
			Destroy (gameObject); 
			
		}
		if (hit.tag == "Forcefield") {


			Shooting.bulletOneInAir = false; 
			Destroy (gameObject); 
		}
	}
	
}
