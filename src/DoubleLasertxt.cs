/*
 * Shows "Double Lasers!" and, about one second after it appears, starts fading its alpha each
 * frame until invisible.
 */
using UnityEngine;
using UnityEngine.UI;
public class DoubleLasertxt : MonoBehaviour {

    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
        txt.text = "Double Lasers!";
    }

    void Update()
    {
        if(txt.color.a > 0)
        Invoke("disappear", 1f);
    }

    void disappear()
    {
        Color tmp = txt.color;
        tmp.a -= Time.deltaTime;
        txt.color = tmp;
    }
}
