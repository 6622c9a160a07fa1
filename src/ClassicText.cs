/*
 * Sets the attached UI Text's label to "Classic" once at start.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class ClassicText : MonoBehaviour
{
    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Classic";
	}
}
