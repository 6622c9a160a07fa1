using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Sets the title once at start.
/// </summary>
public class TitleText : MonoBehaviour
{
    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Space Invaders 3D";
    }
}
