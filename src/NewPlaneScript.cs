/*
 * Flies the player's plane. While any key is held and time runs at normal scale, it pushes the
 * Rigidbody2D upward and tilts the nose up; otherwise it tilts the nose down. Tilt stays within
 * about -10 to 15 degrees, with corrections near the top and bottom of the play area. A smoke
 * object appears once health drops to 50 or below.
 */
using UnityEngine;

public class NewPlaneScript : MonoBehaviour
{
    public Transform smokePos;
    public GameObject smokeprefab;
    GameObject smoke;
    Rigidbody2D rb;
    bool tilt;
    public float jumpPower;
    public float tiltSpeed;
    public float tiltSpeedfall;
    public float adjustSpeed;
    float Angle;
    bool check;

    // Start is called before the first frame update
    void Start()
    {
        check = false;
        tilt = true;
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // The time check skips the first second after the level loads. The smoke reference keeps a
        // second smoke object from being spawned.
        if (CollisionScript.health <= 50 && smoke == null && Time.timeSinceLevelLoad > 1) {
            smoke = Instantiate(smokeprefab, smokePos.transform.position, Quaternion.identity);
        }

        if (transform.localPosition.y > 4.85f)
        {
            check = true;
        }
        else
        {
            check = false;
        }

        Angle = transform.rotation.eulerAngles.z;

        // eulerAngles.z runs from 0 to 360, so a value such as 350 becomes -10 for the signed
        // limits below.
        if(Angle > 180f)
        {
            Angle -= 360f;
        }

        if (Input.anyKey && Time.timeScale == 1f)
        {
            rb.AddForce(new Vector2(0, 1 * jumpPower));
            tilt = false;
        }
        else
        {
            tilt = true;
        }

        if(tilt && Angle>-10f)
        {
            transform.Rotate(new Vector3(0, 0, -1), tiltSpeedfall * Time.deltaTime);
        }

        // check stops nose-up rotation above y 4.85.
        if (!tilt && Angle < 15f && !check)
        {
            transform.Rotate(new Vector3(0, 0, 1), tiltSpeed * Time.deltaTime);
        }

        //orientation fix art bottom
        if(tilt)
        {
            if (transform.localPosition.y < -2.4f && Angle < 1f)
            {
                transform.Rotate(new Vector3(0, 0, 1), tiltSpeed * Time.deltaTime);
            }
        }

        //orientation fix art top
        if (!tilt)
        {
            if (transform.localPosition.y > 4.85f && Angle > 1f)
            {
                transform.Rotate(new Vector3(0, 0, -1), adjustSpeed * Time.deltaTime);
            }
        }
    }
}
