/*
 * Sets the attached Text to "Play" and "Again" on two lines.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayAgainText : MonoBehaviour {

    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Play\nAgain";
    }
}
