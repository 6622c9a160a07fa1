using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Rewritten every frame so score changes show at once.
/// </summary>
public class ScoreText : MonoBehaviour
{

    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
    }
    // Update is called once per frame
    void Update()
    {
        txt.text = "Score: " + Movement.score;
    }
}
