/*
 * Spins every Driller about its local z axis each frame and keeps cube at CubePos. It moves Rod
 * while DrillDown or DrillUp has set its flag, until DrillerStop clears both flags.
 */
using UnityEngine;

public class DrillerControll : MonoBehaviour
{
    public GameObject[] Driller;
    public GameObject Rod;

    private Rigidbody Drill;
    Vector3 DrillRotation = new Vector3(0, 0, 0.5f);

    [SerializeField]
    private float RodSpeed;

    public float speed;
    private bool DrillDownChk;
    private bool DrillUpChk;

    private Vector3 RodPosition;

    public Transform cube;
    public Transform CubePos;

    private Vector3 Temp;
    // Start is called before the first frame update
    void Start()
    {
        // This is the rod step per second: z follows RodSpeed and y rises by 0.05, with no limit
        // on y.
        RodPosition = new Vector3(0, 0.05f, RodSpeed);
        DrillDownChk = false;
        DrillUpChk = false;
    }

    // Update is called once per frame
    void Update()
    {
        cube.transform.position = CubePos.transform.position;

        for (int i = 0; i < Driller.Length; i++)
        {
            Driller[i].transform.Rotate(DrillRotation * speed * Time.deltaTime);
        }

        if (DrillDownChk == true)
        {
            // The rod moves down only while z lies strictly between -0.87 and -0.58, and z is then
            // clamped into that band, so reaching either end stops the motion. Moving up uses the
            // band from -0.86 to -0.56 in the same way.
            if (Rod.transform.localPosition.z > -0.87)
            {
                if (Rod.transform.localPosition.z < -0.58)
                {
                    Rod.transform.localPosition += RodPosition * 1 * Time.deltaTime;
                    Temp = Rod.transform.localPosition;
                    Temp.z = Mathf.Clamp(Rod.transform.localPosition.z, -0.87f, -0.58f);
                    Rod.transform.localPosition = Temp;
                }
            }
        }

        if (DrillUpChk == true)
        {
            if (Rod.transform.localPosition.z > -0.86)
            {
                if (Rod.transform.localPosition.z < -0.56)
                {

                    // Neither setter clears the other flag, so both flags can be set at once, and
                    // then both steps apply in the same frame.
                    Rod.transform.localPosition -= RodPosition * 1 * Time.deltaTime;
                    Temp = Rod.transform.localPosition;
                    Temp.z = Mathf.Clamp(Rod.transform.localPosition.z, -0.86f, -0.56f);
                    Rod.transform.localPosition = Temp;
                }
            }
        }
    }
    public void DrillDown()
    {
        DrillDownChk = true;
    }

    public void DrillUp()
    {
        DrillUpChk = true;
    }

    public void DrillerStop()
    {
        DrillUpChk = false;
        DrillDownChk = false;
    }
}
