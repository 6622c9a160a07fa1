/*
 * Drives a boss along the z axis through its Rigidbody velocity. It descends until z reaches 4,
 * waits for a StortMan trigger, then charges toward negative z after 3 seconds. A BehindCamera
 * trigger flips it back and a GetReady trigger lines it up with the player for the next charge.
 * Charges are faster while the shared halfDead flag is set, and audio volume follows forward
 * speed.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class BossMovement : MonoBehaviour
{
    ObscuredBool goingback;
    ObscuredBool comingForward;
    ObscuredBool veryStart;
    
    Transform player;
    /// <summary>
    /// Static, so every boss instance shares it, and each Start resets it to false.
    /// </summary>
    public static ObscuredBool halfDead;

    void Start()
    {
        player = GameObject.Find("Player").transform;
        goingback = false;
        comingForward = false;
        veryStart = true;
        halfDead = false;
    }
    #region BossMovement
    void Update()
    {
        player = GameObject.Find("Player").transform;

        GetComponent<AudioSource>().volume = GetComponent<Rigidbody>().velocity.z * -0.01665f;
        if (comingForward && !halfDead)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -40f);
        }
        if (comingForward && halfDead)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -60f);
        }

        if (goingback)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 16f);
        }

        // Checked after the charge and retreat blocks, so during the intro its velocity overrides
        // theirs.
        if (veryStart)
        {
            if (transform.position.z > 4f)
            {
                GetComponent<Rigidbody>().velocity = new Vector3 (0f,-1.6f,-8f);
            }
            else
            {
                GetComponent<Rigidbody>().velocity = Vector3.zero;
            }
        }

        // Recomputed after this frame's velocity is set: a z velocity of -60 gives about 1.0, and
        // -40 gives about 0.67.
        GetComponent<AudioSource>().volume = GetComponent<Rigidbody>().velocity.z * -0.01665f;
    }
    void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "BehindCamera")
        {
            transform.position = new Vector3(0f, 6f, transform.position.z);
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            comingForward = false;
            goingback = true;
        }

        if (hit.tag == "GetReady")
        {
            // Keeps its own z, so only the lane changes before the charge.
            transform.position = new Vector3(player.position.x, player.position.y, transform.position.z);
            transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
            goingback = false;
            comingForward = true;
        }

        if (hit.tag == "StortMan" && veryStart)
        {
            Invoke("FirstAttack", 3f);
        }
    }

    void FirstAttack()
    {
        veryStart = false;
        EnemyShooting.allowedToHitBoss = true;
        comingForward = true;
    }
    #endregion
}
