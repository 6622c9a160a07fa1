/*
 * Moves a bullet toward negative z at bulletSpeed every frame, and destroys it one second after it
 * touches the player or a BulletEnd trigger.
 */
using UnityEngine;

public class EnemyBulletOne : MonoBehaviour
{
    public float bulletSpeed;
    void Start()
    {
    }

    void Update()
    {
        GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -bulletSpeed);
    }

    void OnTriggerEnter(Collider hit)
    {
        if(hit.tag == "Player" || hit.tag =="BulletEnd")
        {
            Invoke("DestroyBullet", 1f);
        }
    }

    void DestroyBullet()
    {
        Destroy(this.gameObject);
    }
}
