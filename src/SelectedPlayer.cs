/*
 * Enlarges a UI element by 30 in width and height while it overlaps a 2D trigger tagged Canvas,
 * and shrinks it by the same amount on exit. It returns to its original size only when each enter
 * is paired with an exit.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Detectors;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class SelectedPlayer : MonoBehaviour {

	RectTransform me;

	// Use this for initialization
	void Start () {
		me = GetComponent<RectTransform> ();
	}

	void OnTriggerEnter2D(Collider2D hit) {
		
		
		if (hit.tag == "Canvas"){
			me.sizeDelta = new Vector2(me.sizeDelta.x + 30, me.sizeDelta.y + 30);
		}	
	}

	void OnTriggerExit2D(Collider2D hit) {
		if (hit.tag == "Canvas"){
			me.sizeDelta = new Vector2(me.sizeDelta.x - 30, me.sizeDelta.y - 30);
		}	
	}
}
