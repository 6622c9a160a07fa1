/*
 * Shows Movement.highscore as read once at start, never refreshed later.
 */
using UnityEngine;
using UnityEngine.UI;
public class HighscoreText : MonoBehaviour {

    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Highscore: " + Movement.highscore;
	}
}
