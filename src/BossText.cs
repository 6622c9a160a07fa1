/*
 * Deactivates its own game object four seconds after starting.
 */
using UnityEngine;
public class BossText : MonoBehaviour
{

    void Start()
    {
        Invoke("Hide", 4f);
    }

    void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
