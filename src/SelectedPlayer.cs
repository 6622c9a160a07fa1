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
			// The item grows by 30 on entering the Canvas trigger and shrinks by 30 on exit. Enter
			// and exit must stay paired, or the size drifts.
			var x = me.sizeDelta.x + 30;
			var y = me.sizeDelta.y + 30;
			Vector2 temp= new Vector2(x,y);
			
			me.sizeDelta = temp;
		}	
	}

	void OnTriggerExit2D(Collider2D hit) {
		if (hit.tag == "Canvas"){
			var x = me.sizeDelta.x - 30;
			var y = me.sizeDelta.y - 30;
			Vector2 temp= new Vector2(x,y);

			me.sizeDelta = temp;
		}	
	}
}
