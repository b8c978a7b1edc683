using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//mainly in this script we going to control the tower crane 
public class LiftControll : MonoBehaviour
{
    //this script is for controlling the lift with the help of a button which have a event trigger
    public GameObject Lift;
    /// <summary>
    /// Moves the lift up in level 8 while the button is held, and hands control over to the tower
    /// crane at the "Finish" trigger.
    /// </summary>
    bool LiftChk;
    public float Speed;//speed of the lift
    /// <summary>
    /// Static, so WallTriggerLev8 can wait for the lift to finish before showing walls.
    /// </summary>
    public static bool StopLiftChk;//lift stop check 

    public Button LiftUpBtn;

    public GameObject RccControll;//truck control gameobject=>

    public GameObject TowerCrainControll;// towercrain control gameobject=>

    
    public static bool OrbitCamChk;

    public GameObject TruckCam;

    public GameObject CrainOnOff;
    // Start is called before the first frame update
    void Start()
    {
        CrainOnOff.SetActive(false);
        OrbitCamChk = false;

        RccControll.SetActive(false);

        LiftUpBtn.gameObject.SetActive(true);

        TowerCrainControll.gameObject.SetActive(false);

        StopLiftChk = false;

        LiftChk = false;



    }

    void FixedUpdate()
    {
        if (LiftChk)
        {
            // The step is 25 * Speed * the fixed step, for example Speed 0.02 gives 0.5 units a
            // second.
            Lift.transform.localPosition += new Vector3(0f, (25f) * Speed * Time.deltaTime, 0f);
            
        }
        
    }
    /// <summary>
    /// Meant for a held-button event trigger: down calls this and up calls LiftStop.
    /// </summary>
    public void LiftUpMethod()//IPointer event trigger effect for the lift 
    {
        LiftChk = true;

    }
    public void LiftStop()
    {
        LiftChk = false;

       

    }

    public void OnTriggerEnter(Collider col)
    {


        // Reaching Finish locks the lift and turns on the crane controls and the orbit camera.
        if (col.tag == "Finish")//finish tag is a empty object named finish
        {//and acctivating the tower crain control toegher with the lift controller

            CrainOnOff.SetActive(true);

            LiftUpBtn.gameObject.SetActive(false);

            TowerCrainControll.gameObject.SetActive(true);

            StopLiftChk = true;
            
           LiftChk = false;
            OrbitCamChk = true;
           TruckCam.SetActive(false);
          



        }

    }
}
