using UnityEngine;
public class BossText : MonoBehaviour
{

    void Start()
    {
        // Hides the banner 4 seconds after Start; the string must match the method name exactly.
        Invoke("STAWP", 4f);
    }

    void STAWP()
    {
        this.gameObject.SetActive(false);
    }
}
