/*
 * Moves an enemy sideways at a speed that starts from the saved level and grows slowly each frame.
 * A SwitchDir trigger reverses the direction and steps the enemy one unit along its local z:
 * toward positive z when it is above zero, otherwise toward negative z.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class EnemyMovement : MonoBehaviour
{
    
    public ObscuredBool WeShouldGoRight = true;
    public float leftRightSpeed;
    float levelSpeedplus;
    Vector3 forwardAmount = new Vector3(0f, 0f, -1f);
    Vector3 backAmount = new Vector3(0f, 0f, 1f);
    #region EnemyMovement
    void Start()
    {

        int level = ObscuredPrefs.GetInt("level");
        if (level == 0)
        {
            level = 1;
        }
        // Integer division: levels 1 to 19 add 0, while level 25 adds 1, giving a starting speed
        // of 1.7.
        levelSpeedplus = level / 20;
        leftRightSpeed = 0.7f+levelSpeedplus;

    }

    void Update()
    {
        Move(WeShouldGoRight);
        leftRightSpeed += Time.deltaTime * 0.004f;
    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.tag == "SwitchDir")
        {
            WeShouldGoRight = !WeShouldGoRight;
            if (transform.position.z > 0)
            {
                ComeForward();
            }
            else GoBack();

        }
    }

    void Move(bool moveRight)
    {
        float moveAmount = moveRight ? leftRightSpeed : -leftRightSpeed;

        transform.Translate(new Vector3(moveAmount * Time.deltaTime, 0f, 0f));

    }

    void ComeForward()
    {
        transform.Translate(backAmount);

    }

    void GoBack()
    {
        transform.Translate(forwardAmount);
    }
    #endregion
}
