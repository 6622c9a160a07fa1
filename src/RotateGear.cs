/*
 * Spins the object 2 degrees about Vector3.back each physics step, which is 100 degrees per second
 * at a fixed step of 0.02 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class RotateGear : MonoBehaviour {

	void FixedUpdate () {
		transform.Rotate (Vector3.back, 2f );
	}
}
