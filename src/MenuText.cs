/*
 * Sets the attached UI Text to read "Menu" at start.
 */
using UnityEngine;
using UnityEngine.UI;
public class MenuText : MonoBehaviour
{

    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Menu";
    }

}
