/*
 * Shows the splash for 2 seconds, counted down in FixedUpdate, then loads the Menu scene. Start
 * also starts the obscured-type cheating detector, whose callback quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Splash : MonoBehaviour {

	private float timer;
	
	// Use this for initialization
	void Start () {
		timer = 2;

		ObscuredCheatingDetector.StartDetection(OnObscuredTypeCheatingDetected);
	}
	
	void FixedUpdate () {
		timer = timer - Time.deltaTime;
		
		if (timer <= 0) {

			Application.LoadLevel ("Menu");
		}
	}

	void OnObscuredTypeCheatingDetected() {
		Application.Quit();
	}
}
