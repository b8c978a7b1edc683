using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Excavator controls: each button sets one movement flag, and Update applies the first set flag in
/// order check to check7.
/// </summary>
public class Excavator_Controller : MonoBehaviour
{
    bool check;
    bool check1;
    bool check2;
    bool check3;
    bool check4;
    bool check5;
    bool check6;
    bool check7;
    public GameObject cab;
    public GameObject bucket;
    public GameObject dipper;
    public GameObject boom;

    public static int count;
    /// <summary>
    /// It is set true in Start and never cleared, so the four part lookups below happen every
    /// frame.
    /// </summary>
    public static bool check8 = false;


    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        check8 = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (check8 == true)
        {
            // Each part is found by tag, so the scene has to contain objects tagged cab, bucket,
            // dipper and boom.
            cab = GameObject.FindWithTag("cab");
            bucket = GameObject.FindWithTag("bucket");
            dipper = GameObject.FindWithTag("dipper");
            boom = GameObject.FindWithTag("boom");
        }
        if (check)
        {
            // The cab turns 15 degrees per second around local y.
            cab.transform.Rotate(new Vector3(0, 15 * Time.deltaTime, 0));
        }
        else if (check1)
        {
            cab.transform.Rotate(new Vector3(0, -15 * Time.deltaTime, 0));
        }
        else if (check2)
        {
            Debug.Log("Hello");
            // localEulerAngles lie in 0 to 360, so this limit allows angles below 70 or above 300
            // and wraps around 0.
            if (bucket.transform.localEulerAngles.x < 70 || bucket.transform.localEulerAngles.x > 300)
            {
                bucket.transform.Rotate(new Vector3(25 * Time.deltaTime, 0, 0));
            }
        }
        else if (check3)
        {
            if (bucket.transform.localEulerAngles.x >= 1 && bucket.transform.localEulerAngles.x <= 71)
            {
                bucket.transform.Rotate(new Vector3(-25 * Time.deltaTime, 0, 0));
            }

        }
        else if (check4)
        {
            Debug.Log("Hello");
            // The dipper moves only while it is between 259 and 350 degrees.
            if (dipper.transform.localEulerAngles.x <= 350 && dipper.transform.localEulerAngles.x >= 259)
            {
                Debug.Log(dipper.transform.localEulerAngles.x);
                dipper.transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
            }
        }
        else if (check5)
        {

            if (dipper.transform.localEulerAngles.x <= 360 && dipper.transform.localEulerAngles.x >= 299)
            {
                Debug.Log(dipper.transform.localEulerAngles.x);
                dipper.transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
            }

        }
        else if (check6)
        {
            // The boom moves down only between 2 and 26 degrees; once it leaves the range it
            // stops.
            if (boom.transform.localEulerAngles.x <= 26 && boom.transform.localEulerAngles.x >= 2)
            {
                Debug.Log(boom.transform.localEulerAngles.x);
                boom.transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
            }
        }
        else if (check7)
        {
            if (boom.transform.localEulerAngles.x >= 1 && boom.transform.localEulerAngles.x <= 25)
            {
                Debug.Log(boom.transform.localEulerAngles.x);
                boom.transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
            }
        }

    }
    public void cab_move_left()
    {
        check = true;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;

    }
    public void cab_move_up()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void cab_move_Right()
    {
        check = false;
        check1 = true;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check7 = false;
        check6 = false;
    }
    /// <summary>
    /// Clears every flag, which stops all movement.
    /// </summary>
    public void cab_move_up1()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void Bucket_Move_Up()
    {
        check = false;
        check1 = false;
        check2 = true;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void bucket_up()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void Bucket_Move_Down()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = true;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void Dipper_Move_Down()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = true;
        check5 = false;
        check6 = false;
        check7 = false;
    }
    public void Dipper_Move_Up()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = true;
        check6 = false;
        check7 = false;
    }
    public void Boom_Move_Up()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = true;
        check7 = false;
    }
    public void Boom_Move_Down()
    {
        check = false;
        check1 = false;
        check2 = false;
        check3 = false;
        check4 = false;
        check5 = false;
        check6 = false;
        check7 = true;
    }
}
