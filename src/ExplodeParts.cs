/*
 * Moves one piece of a ship's explosion. Start picks a fixed drift per axis with the integer
 * Range, so each component is -2, -1, 0 or 1. Update uses that drift while Shooting.shouldExplode
 * is set, and otherwise copies the parent Rigidbody's velocity so the piece stays with the ship.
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

public class ExplodeParts : MonoBehaviour {

	private float movementX;
	private float movementY;
	private float movementZ;

	// Use this for initialization
	void Start () {
		movementX = UnityEngine.Random.Range(-2,2);
		movementY = UnityEngine.Random.Range(-2,2);
		movementZ = UnityEngine.Random.Range(-2,2);
	}
	
	// Update is called once per frame
	void Update () {

		if (Shooting.shouldExplode) {
			GetComponent<Rigidbody> ().velocity = new Vector3 (movementX, movementY, movementZ);
		} else {
			GetComponent<Rigidbody> ().velocity = gameObject.transform.parent.GetComponent<Rigidbody>().velocity;
		}
	}
}
