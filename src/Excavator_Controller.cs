/*
 * Rotates four excavator parts found by tag (cab, bucket, dipper and boom) at fixed rates in
 * degrees per second, scaled by frame time. The button methods choose one motion, and the three
 * clearing methods stop all motion. Each part except the cab moves only while its local x angle
 * stays inside an allowed band. The angle is read from localEulerAngles, which Unity reports from
 * 0 to 360, so a small negative tilt shows up as a value near 360.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Excavator controls: each button sets one movement flag, and Update applies the first set flag in
/// the order they are declared, cabLeftChk to boomDownChk.
/// </summary>
public class Excavator_Controller : MonoBehaviour
{
    bool cabLeftChk;
    bool cabRightChk;
    bool bucketUpChk;
    bool bucketDownChk;
    bool dipperDownChk;
    bool dipperUpChk;
    bool boomUpChk;
    bool boomDownChk;
    public GameObject cab;
    public GameObject bucket;
    public GameObject dipper;
    public GameObject boom;

    public static int count;
    public static bool check8 = false;


    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        // check8 starts out true and nothing here clears it, so Update looks the parts up by tag
        // every frame, replacing any assignment made in the inspector.
        check8 = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (check8 == true)
        {
            cab = GameObject.FindWithTag("cab");
            bucket = GameObject.FindWithTag("bucket");
            dipper = GameObject.FindWithTag("dipper");
            boom = GameObject.FindWithTag("boom");
        }
        if (cabLeftChk)
        {
            // The cab has no angle limit: it turns 15 degrees per second about its local y axis
            // for as long as its flag stays set.
            cab.transform.Rotate(new Vector3(0, 15 * Time.deltaTime, 0));
        }
        else if (cabRightChk)
        {
            cab.transform.Rotate(new Vector3(0, -15 * Time.deltaTime, 0));
        }
        else if (bucketUpChk)
        {
            Debug.Log("Hello");
            // Moving the bucket up runs while the angle is below 70 or above 300, which treats 300
            // to 360 as -60 to 0. The test comes before the step, so at 60 fps a bucket at 69.9
            // ends near 70.3 before it stops.
            if (bucket.transform.localEulerAngles.x < 70 || bucket.transform.localEulerAngles.x > 300)
            {
                bucket.transform.Rotate(new Vector3(25 * Time.deltaTime, 0, 0));
            }
        }
        else if (bucketDownChk)
        {
            // Moving the bucket down turns it the other way and stops once the angle leaves the
            // range 1 to 71.
            if (bucket.transform.localEulerAngles.x >= 1 && bucket.transform.localEulerAngles.x <= 71)
            {
                bucket.transform.Rotate(new Vector3(-25 * Time.deltaTime, 0, 0));
            }

        }
        else if (dipperDownChk)
        {
            Debug.Log("Hello");
            // Moving the dipper down adds 15 degrees per second while the angle is between 259 and
            // 350.
            if (dipper.transform.localEulerAngles.x <= 350 && dipper.transform.localEulerAngles.x >= 259)
            {
                Debug.Log(dipper.transform.localEulerAngles.x);
                dipper.transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
            }
        }
        else if (dipperUpChk)
        {

            // Moving the dipper up subtracts while the angle is between 299 and 360, so both
            // directions work inside the shared range 299 to 350.
            if (dipper.transform.localEulerAngles.x <= 360 && dipper.transform.localEulerAngles.x >= 299)
            {
                Debug.Log(dipper.transform.localEulerAngles.x);
                dipper.transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
            }

        }
        else if (boomUpChk)
        {
            // Moving the boom up turns its x angle down toward 2, and moving it down turns the
            // angle up toward 25; each direction checks a slightly different band (2 to 26 and 1
            // to 25).
            if (boom.transform.localEulerAngles.x <= 26 && boom.transform.localEulerAngles.x >= 2)
            {
                Debug.Log(boom.transform.localEulerAngles.x);
                boom.transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
            }
        }
        else if (boomDownChk)
        {
            if (boom.transform.localEulerAngles.x >= 1 && boom.transform.localEulerAngles.x <= 25)
            {
                Debug.Log(boom.transform.localEulerAngles.x);
                boom.transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
            }
        }

    }
    /// <summary>
    /// Each motion setter turns its own flag on and the other seven off, so after any of these
    /// calls at most one flag is set.
    /// </summary>
    public void cab_move_left()
    {
        cabLeftChk = true;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;

    }
    /// <summary>
    /// Clears every flag, so Update applies no motion; cab_move_up1 and bucket_up do exactly the
    /// same.
    /// </summary>
    public void cab_move_up()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void cab_move_Right()
    {
        cabLeftChk = false;
        cabRightChk = true;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomDownChk = false;
        boomUpChk = false;
    }
    public void cab_move_up1()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void Bucket_Move_Up()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = true;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void bucket_up()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void Bucket_Move_Down()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = true;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void Dipper_Move_Down()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = true;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void Dipper_Move_Up()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = true;
        boomUpChk = false;
        boomDownChk = false;
    }
    public void Boom_Move_Up()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = true;
        boomDownChk = false;
    }
    public void Boom_Move_Down()
    {
        cabLeftChk = false;
        cabRightChk = false;
        bucketUpChk = false;
        bucketDownChk = false;
        dipperDownChk = false;
        dipperUpChk = false;
        boomUpChk = false;
        boomDownChk = true;
    }
}
