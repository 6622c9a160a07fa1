/*
 * Drives an enemy ship, choosing its behaviour from the GameObject's name: regular enemies and
 * minions fire bullets on a repeating timer, and player lasers destroy a regular enemy outright,
 * take two of a minion's ten lives, or take one of the boss's ten. Two static flags are shared by
 * every instance. MinionsBeat is set when the last minion dies and lets the boss's Update drop its
 * forcefield, and allowedToHitBoss gates hits on the boss. Kills add to Movement.score and store
 * it through ObscuredPrefs. Clearing all regular enemies, or the boss with no minion left, also
 * adds a life and a level before SwitchLevels loads the next scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;

public class EnemyShooting :MonoBehaviour {

	public GameObject EnemyBullet; 
	public AudioClip laser, death;
	public GameObject explode; 
	/// <summary>
	/// Hit points for the boss and for each minion, both starting at 10 from Start; the boss loses
	/// one per hit and a minion two, so a minion dies on its fifth hit and the boss on its tenth.
	/// </summary>
	private ObscuredInt bosslives;
	private GameObject forcefield;
	/// <summary>
	/// Seconds the boss stays immune after a hit; each counted hit sets it to 2, and Update counts
	/// it down only once MinionsBeat is true.
	/// </summary>
	private float bossInvin;

	/// <summary>
	/// Static, so shared by all instances; every instance's Start resets both to false, and this
	/// class only ever sets allowedToHitBoss to false.
	/// </summary>
	public static ObscuredBool allowedToHitBoss, MinionsBeat;




	// Use this for initialization
	void Start () {
		MinionsBeat = false;
		allowedToHitBoss = false;
	
		// The boss finds the active scene object named Forcefield and shows it, so the boss starts
		// shielded until Update hides it.
		if ( gameObject.name == "BossShip") {
			forcefield = GameObject.Find ("Forcefield");
			forcefield.SetActive (true);
			bossInvin = 0;
		}



		if ( gameObject.name != "BossShip" && gameObject.name != "MinionShip") {
			 // Delay and interval are each drawn once, so a regular enemy first fires after 1–18
			 // seconds and then every 10–25 seconds at that fixed rate; the boss never fires from
			 // this class.
			 InvokeRepeating ("Shoot", UnityEngine.Random.Range (1f, 18f), UnityEngine.Random.Range (10f, 25f));
		}

		if (gameObject.name == "MinionShip") {
			// Minions fire more often: a first shot after 1–4 seconds, then one every 3–5 seconds.
			InvokeRepeating ("Shoot", UnityEngine.Random.Range (1f, 4f), UnityEngine.Random.Range (3f, 5f));
		}

		bosslives = 10;
	}

	void Update() {
		if (gameObject.name == "BossShip") {
			if (MinionsBeat) {
				// The countdown runs only after all minions are beaten, and once it reaches zero
				// the shield is hidden; for example, a hit sets 2, so the shield drops about two
				// seconds later.
				if (bossInvin > 0) {
					bossInvin = bossInvin - Time.deltaTime;
				}

				if (bossInvin <= 0) {
					forcefield.SetActive (false);
				}
			}
		}
	}
	
	void Shoot() {
		// Spawns the bullet at the enemy's position, turned 90 degrees about X; the bullet's own
		// script moves it.
		Instantiate (EnemyBullet, gameObject.transform.position, Quaternion.Euler(new Vector3(90,0,0)));
		AudioSource.PlayClipAtPoint (laser, transform.position); 
	}
	
	void OnTriggerEnter(Collider hit) {
		
		if (hit.tag == "PlayerBullet1" || hit.tag == "PlayerBullet2") {



			// Any name other than BossShip or MinionShip is a regular enemy, which dies on its
			// first laser hit.
			if (gameObject.name != "BossShip" && gameObject.name != "MinionShip") {
				
				// Stops the repeating Shoot so a dead enemy fires no more.
				CancelInvoke ("Shoot");
				AudioSource.PlayClipAtPoint (death, transform.position); 
				Instantiate (explode, transform.position, transform.rotation);
				
				// Points depend on the name: Enemy1 gives 10, Enemy2 gives 20 and Enemy3 gives 50,
				// and each change is written straight to the stored score.
				if (gameObject.name == "Enemy1") { 
					Movement.score = Movement.score + 10; 
					ObscuredPrefs.SetInt ("score", Movement.score);
				}
				
				if (gameObject.name == "Enemy2") { 
					Movement.score = Movement.score + 20;
					ObscuredPrefs.SetInt ("score", Movement.score);
				}
				
				if (gameObject.name == "Enemy3") { 
					Movement.score = Movement.score + 50;
					ObscuredPrefs.SetInt ("score", Movement.score);
				}
			
				// Renaming before deactivating means the boss and minion checks later in this
				// method can't match this object, and the Find calls below see only the enemies
				// still left.
				gameObject.name = "HitEnemy";
				gameObject.SetActive (false);
				
				GameObject Enemy1 = GameObject.Find ("Enemy1");
				GameObject Enemy2 = GameObject.Find ("Enemy2");
				GameObject Enemy3 = GameObject.Find ("Enemy3");
				
				// No regular enemy is left, so the level is cleared: the second laser is removed,
				// 100 points, one life and one level are added and stored, and the scene switch
				// waits for the length of the death clip.
				if (Enemy1 == null && Enemy2 == null && Enemy3 == null) {
					
					GameObject secondLaser = GameObject.Find ("PlayerBullet2(Clone)");
					if (secondLaser != null) {Destroy (secondLaser); }
					
					gameObject.tag = "DeadEnemy";
					
					Movement.score = Movement.score + 100;
					ObscuredPrefs.SetInt ("score", Movement.score);
					
					Movement.lives ++;
					ObscuredPrefs.SetInt ("lives", Movement.lives);

					Movement.Level++;
					ObscuredPrefs.SetInt ("level", Movement.Level);
					
					Invoke ("SwitchLevels", death.length);
			
				}
			}

			// A boss hit counts only when hits are allowed and the immunity from the previous hit
			// has run out; each counted hit shows the shield again for 2 seconds.
			if ( gameObject.name == "BossShip" && allowedToHitBoss == true && bossInvin <= 0) {

				bosslives = bosslives - 1;



				// From the fifth counted hit on, with lives at 5 or fewer, BossMovement.halfDead
				// is set.
				if (bosslives <= 5) {
					BossMovement.halfDead = true;
				}

				forcefield.SetActive (true);
				bossInvin = 2;
				AudioSource.PlayClipAtPoint (death, transform.position); 
				// Two explosions are scattered within one unit of the centre in X and Y and placed
				// one unit nearer in Z.
				Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);
				Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);




				// Killing the boss gives 1000 points, and if no minion or boss remains it gives a
				// further 1000 plus a life and a level, so a clean kill yields 2000 before the
				// next scene loads after 1.5 seconds.
				if (bosslives <= 0) {
					Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);
					Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);






					Movement.score = Movement.score + 1000;
					ObscuredPrefs.SetInt ("score", Movement.score);
				
					gameObject.name = "HitEnemy";
					gameObject.SetActive (false);


					GameObject Minion = GameObject.Find ("MinionShip");
					GameObject bossShip = GameObject.Find ("BossShip");
				

					if (Minion == null && bossShip == null) {
						
						Movement.score = Movement.score + 1000;
						ObscuredPrefs.SetInt ("score", Movement.score);
						
						Movement.lives++;
						ObscuredPrefs.SetInt ("lives", Movement.lives);

						Movement.Level++;
						ObscuredPrefs.SetInt ("level", Movement.Level);

						Invoke ("SwitchLevels", 1.5f);
					}
				} 
			}



				// Still inside the bullet-tag check above, so only the player's lasers damage a
				// minion.
				if (gameObject.name == "MinionShip" ){
				// A minion uses the same hit-point counter, going from 10 down by 2 per hit.
				bosslives = bosslives - 2;

				AudioSource.PlayClipAtPoint (death, transform.position); 
				Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);

				
				if (bosslives <= 0) {
					CancelInvoke ("Shoot");

					Instantiate (explode, new Vector3 (Random.Range (transform.position.x - 1, transform.position.x + 1), Random.Range (transform.position.y - 1, transform.position.y + 1), transform.position.z - 1), transform.rotation);
					
					Movement.score = Movement.score + 500;
					ObscuredPrefs.SetInt ("score", Movement.score);
					
					gameObject.name = "HitEnemy";
					gameObject.SetActive (false);



					// Only the last minion to die finds no other MinionShip, and it sets the flag
					// that lets the boss's shield drop.
					GameObject Minion = GameObject.Find ("MinionShip");
					

					if (Minion == null){
						MinionsBeat = true;
					}
				}
			}
		
	}
}


	/// <summary>
	/// Both level-clear paths call this through Invoke, so the death effects play before the scene
	/// changes.
	/// </summary>
	void SwitchLevels() {
		Application.LoadLevel("NextLevel");
	}
	
	/// <summary>
	/// Coroutine that spawns five explosions 0.01 seconds apart around the ship in its own Z plane;
	/// it runs only when started with StartCoroutine.
	/// </summary>
	IEnumerator MultiExplode() {
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Debug.Log ("MULTI");
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
	}
	
	/// <summary>
	/// Same pattern with three explosions.
	/// </summary>
	IEnumerator ThreeExplode() {
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
		yield return new WaitForSeconds (.01f);
		Instantiate (explode, new Vector3(Random.Range(transform.position.x - 1, transform.position.x + 1), Random.Range(transform.position.y - 1, transform.position.y + 1), transform.position.z), transform.rotation);
	}
}
