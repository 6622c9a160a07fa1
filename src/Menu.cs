/*
 * Starts classic mode from the menu: rush mode is turned off, level 1 is stored and 3 lives are
 * set before NextLevel loads.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Menu : MonoBehaviour {

	

		public void ClassicPlay() {

		Movement.rushMode = false;


		ObscuredPrefs.SetInt ("level", 1);
		Movement.lives = 3;
		Application.LoadLevel ("NextLevel");
	}
		
}
