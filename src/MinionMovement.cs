using UnityEngine;
using UnityEngine.UI;


public class MinionMovement : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The minion circles a fixed point at (0,0,4), turning 2 degrees per frame. Its rotation
		// is then reset so the model stays upright.
		Vector3 center = new Vector3 (0, 0, 4);
		transform.RotateAround(center, center, 2f); 
		transform.rotation = Quaternion.Euler(Vector3.zero);
		}
}
