/*
 * Detects that the truck is parked in level 5 and hands control from the truck to the tower crane.
 * Tyre colliders tagged tyre through tyre3 raise the static count on enter and lower it on exit.
 * When count reaches 8 in level 5, Update freezes the truck, swaps the truck controls for the
 * crane controls, plays the parking image fade and sets SlabsOnOffChk, which lets WallTriggerLev5
 * begin showing walls. Orbit sets OrbitCamChk two seconds later, and FadeImageOff hides the image
 * and clears count after 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class ParkingLev5 : MonoBehaviour
{
    //level 5 script
    
    
    public static int count;
    public Image ParkingImage;
    public GameManager GM;
    public GameObject LoaderTruck;
    private Animator ParkImage;
    public GameObject TowerCraneCntrl;
    public GameObject TruckCameras;
    public GameObject TruckControll;
    /// <summary>
    /// Read by WallTriggerLev5 to start the wall sequence; HookChildLev5 clears it when the level
    /// ends.
    /// </summary>
    public static bool SlabsOnOffChk;

    public static bool OrbitCamChk;
    public GameObject CrainCamObj;
    public GameObject Truck;
    public GameObject RccControll;
    // Start is called before the first frame update
    void Start()
    {
        OrbitCamChk = false;
        SlabsOnOffChk = false;
        count = 0;
        ParkImage = ParkingImage.GetComponent<Animator>();
        ParkingImage.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // 8 is needed, not 4, because count is static and more than one copy of this trigger can
        // add to it. This is true while tyres remain inside; the pending FadeImageOff keeps the
        // block from running again.
        if(count == 8 && !IsInvoking("FadeImageOff"))
        {
            Debug.Log("Level5");
            // Outside level 5 only the log above runs, and nothing here resets count.
            if (Preferences.Instance.Level == 5)
            {
                TruckCameras.SetActive(false);

                SlabsOnOffChk = true;

                Invoke("Orbit", 2f);

                ParkingImage.gameObject.SetActive(true);
                // FreezeAll locks both position and rotation of the truck's Rigidbody, so it
                // cannot move while the crane is in use.
                Truck.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                
                TruckControll.SetActive(false);
                // The crane controls and the crane camera take over from the truck cameras and the
                // truck control.
                TowerCraneCntrl.SetActive(true);



                Debug.Log("5th Level Debub");
                ParkImage.SetTrigger("FadeImageStart");
                // FadeImageOff sets count back to 0.
                Invoke("FadeImageOff", 2.5f);
                CrainCamObj.SetActive(true);
                RccControll.SetActive(false);
                

            }
        }
        


    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            count++;
            Debug.Log("1st" + count);
            Debug.Log(col.gameObject.name);

        }
        if (col.gameObject.tag == "tyre1")
        {
            count++;
            Debug.Log("2st" + count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            count++;
            Debug.Log("3st" + count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            count++;
            Debug.Log("4st" + count);
        }



    }//OnTrigger enter



    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            count--;
            Debug.Log("1st" + count);

        }
        if (col.gameObject.tag == "tyre1")
        {
            count--;
            Debug.Log("2st" + count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            count--;
            Debug.Log("3st" + count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            count--;
            Debug.Log("4st" + count);
        }
    }//OnTrigger exit



    /// <summary>
    /// Hides the object that ParkImage sits on; with count at 0, Update stops entering the parking
    /// block.
    /// </summary>
    void FadeImageOff()
    {
        ParkImage.gameObject.SetActive(false);
        count = 0;
    }
    void Orbit()
    {
        OrbitCamChk = true;
    }

    void CameraOrbit()
    {
        CrainCamObj.SetActive(false);
    }

}
