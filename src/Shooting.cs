/*
 * Runs the player ship's firing, damage and death. Update counts down the invulnerability timer,
 * flashes the ship on its last life and fires on the Jump button, making the same single- or
 * double-shot choice as Shootit. Firing is gated by public static flags that other classes can
 * also read and set. A hit that is not ignored costs a life, saves the count and either grants two
 * seconds of invulnerability or starts the coroutine that loads the Gameover scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Player ship: fires one laser at a time, or a timed pair when doubleShot is set, and takes hits
/// unless invinc is above zero or it explodes.
/// </summary>
public class Shooting : MonoBehaviour
{
    public GameObject BulletOne;
    public GameObject BulletTwo;

    /// <summary>
    /// Set true when a laser fires; in this class only Start sets them back to false.
    /// </summary>
    public static ObscuredBool bulletOneInAir;
    public static ObscuredBool bulletTwoInAir;
    public static ObscuredBool doubleShot;

    public static ObscuredBool allowedtoMove;
    public static ObscuredBool allowedtoShoot;

    public static ObscuredBool shouldExplode;

    /// <summary>
    /// Seconds of invulnerability left, set to 2 after a non-fatal hit and counted down in Update.
    /// </summary>
    public static ObscuredFloat invinc;
    /// <summary>
    /// Alpha of the flashing material, moved between 0 and about 0.176 by FlashColors.
    /// </summary>
    float alph;
    ObscuredBool goingUp;

    public AudioClip laser;
    public AudioClip hurt;
    public GameObject explode;

    /// <summary>
    /// Marks each laser in air as it fires; the second follows 0.15 s later, and ShootTwice waits
    /// on both flags.
    /// </summary>
    IEnumerator DoubleShot()
    {
        bulletOneInAir = true;
        Instantiate(BulletOne, gameObject.transform.position, Quaternion.Euler(new Vector3(90, 0, 0)));
        AudioSource.PlayClipAtPoint(laser, transform.position);
        
        yield return new WaitForSeconds(.15f);

        bulletTwoInAir = true;
        Instantiate(BulletTwo, gameObject.transform.position, Quaternion.Euler(new Vector3(90, 0, 0)));
        AudioSource.PlayClipAtPoint(laser, transform.position);
    }
    IEnumerator Dead()
    {

        allowedtoMove = false;
        allowedtoShoot = false;
        shouldExplode = true;
        AudioSource.PlayClipAtPoint(hurt, transform.position);
        // The Gameover scene loads after three lengths of the hurt clip.
        yield return new WaitForSeconds(hurt.length * 3);
        Application.LoadLevel("Gameover");
        

    }
    /// <summary>
    /// Static fields keep their values across scene loads, so each new ship resets them here.
    /// </summary>
    void Start()
    {
        allowedtoMove = true;
        allowedtoShoot = true;
        shouldExplode = false;
        bulletOneInAir = false;
        bulletTwoInAir = false;
        invinc = 0;
        alph = 0;

    }
    void OnTriggerEnter(Collider hit)
    {

        if (hit.tag == "EnemyBullet" || hit.tag == "Enemy")
        {
            // Any hit while invinc is above zero, or once the ship explodes, is ignored, so one
            // collision cannot cost several lives.
            if (invinc <= 0 && !shouldExplode)
            {
                Movement.lives--;
                ObscuredPrefs.SetInt("lives", Movement.lives);
                AudioSource.PlayClipAtPoint(hurt, transform.position);
                Instantiate(explode, transform.position, transform.rotation);
                // Losing a life also takes away the double shot.
                doubleShot = false;
                if (Movement.lives <= 0)
                {
                    StartCoroutine(Dead());
                }
                if (Movement.lives > 0)
                {
                    invinc = 2f;
                }
            }
        }

    }
    void Update()
    {
        // The timer may end slightly below zero, which still counts as vulnerable because the hit
        // check uses <= 0.
        if (invinc >= 0)
        {
            invinc -= Time.deltaTime;
        }

        // The last-life flash is skipped in the "Rush" scene.
        if(Movement.lives == 1 && Application.loadedLevelName != "Rush")
        {
            FlashColors();
        }
        //one shot
        if (Input.GetButton("Jump"))
        {
            if (allowedtoShoot)
            {
                if (!doubleShot)
                {
                    ShootOnce();
                }
                //double shot
                if (doubleShot)
                {
                    ShootTwice();
                }
            }
        }

    }

    /// <summary>
    /// Public entry with the same firing rules as the Jump button in Update.
    /// </summary>
    public void Shootit()
    {
        if (allowedtoShoot)
        {
            if (!doubleShot)
            {
                ShootOnce();
            }
            //double shot
            if (doubleShot)
            {
                ShootTwice();
            }
        }
    }

    void ShootOnce()
    {
        if (!bulletOneInAir)
        {
            Instantiate(BulletOne, gameObject.transform.position, Quaternion.Euler(new Vector3(90, 0, 0)));
            bulletOneInAir = true;
            AudioSource.PlayClipAtPoint(laser, transform.position);
        }
    }

    void ShootTwice()
    {
        if (!bulletOneInAir && !bulletTwoInAir)
        {
            StartCoroutine(DoubleShot());
        }
    }
    void FlashColors()
    {
        // Uses the mesh's third material, so the renderer needs at least three.
        Material mat = GetComponent<MeshRenderer>().materials[2];

        if (alph <= 0f)
        {
            goingUp = true;
        }
        // Rising at deltaTime / 2 per frame, alph goes from 0 to 0.176 in about 0.35 s, then falls
        // back.
        if (alph >= .176f)
        {
            goingUp = false;
        }
        if (goingUp)
        {
            alph += Time.deltaTime / 2f;
        }
        if (!goingUp)
        {
            alph -= Time.deltaTime / 2f;
        }
        mat.color = new Color(mat.color.r, mat.color.g, mat.color.b, alph);
    }
}
