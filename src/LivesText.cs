using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Rewritten every frame so lost lives show at once.
/// </summary>
public class LivesText : MonoBehaviour
{
    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
    }
    // Update is called once per frame
    void Update()
    {
        txt.text = "Lives: " + Movement.lives;
    }
}
