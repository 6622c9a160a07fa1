/*
 * Game-over screen actions. Awake loads the stored high score into Movement.highscore and replaces
 * and stores it when the current score beats it. PlayAgain resets the score, sets 3 lives and
 * stores level 1 before reloading NextLevel, while Home clears the score and the survival time.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Gameover : MonoBehaviour {
	
		public static ObscuredInt highscore; 
	
		void Awake() {
		Movement.highscore = ObscuredPrefs.GetInt("highscore");
		if (Movement.score > Movement.highscore) {
				Movement.highscore = Movement.score;
				ObscuredPrefs.SetInt ("highscore", Movement.highscore);
		}
	}
	

	public void PlayAgain() {
		Movement.score = 0;
		Movement.lives = 3;
		ObscuredPrefs.SetInt ("level", 1);
		Application.LoadLevel("NextLevel");
	}
	
	public void Home() {
		Movement.score = 0;
		Movement.timesurvived = 0;

		Application.LoadLevel ("Menu");
	}
}
