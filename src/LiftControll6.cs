using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

//Level 6 script
public class LiftControll6 : MonoBehaviour
{
    /// <summary>
    /// Lift for level 6: it rises while the button is held and stops at each "Stop" trigger,
    /// opening windows on the floors it has passed.
    /// </summary>
    public GameObject Lift;
    public static bool LiftChk;

    public static bool UpChk;

    public Button LiftBtn;
    public GameObject[] Windows;
    public Animator[]  WindowAnim;
    public int LiftStopCount;
    public static int count;
    private GameManager MyMethod;
    public GameObject character;//player
    private Animator CharacterAnim;
    public GameObject RccControll;
    public GameObject BuildingOff;
    public GameObject BuildingOn;
    private int id;
    public Animator CamAnim;
    public GameObject CameraObj;
    public Button AnimationBtn;
    // Start is called before the first frame update
    void Start()
    {
        AnimationBtn.gameObject.SetActive(false);
        CamAnim = CameraObj.GetComponent<Animator>(); 
        CameraObj.SetActive(false);
        RccControll.SetActive(false);
        CharacterAnim=character.GetComponent<Animator>();
        MyMethod = FindObjectOfType<GameManager>();
        LiftBtn.gameObject.SetActive(true);
        UpChk = false;
        LiftChk = false;
        count =0;

        // Starts at 1, so index 0 of Windows and WindowAnim is never used. WindowAnim must be at
        // least as long as Windows.
        for (int i=1;i< Windows.Length;i++)
        {
           
            WindowAnim[i] = Windows[i].GetComponent<Animator>();
            Windows[i].SetActive(false);
        }
        LiftBtn.gameObject.SetActive(true);
    }

    void FixedUpdate()
    {
        // Nine stop triggers end the level. Both Invokes are queued once, while Complete is not
        // already pending.
        if (LiftStopCount == 9 && !IsInvoking("Complete"))
        {
            

            Invoke("BuildingOnOff", 2.5f);

            Debug.Log("LevelComplete");

            Invoke("Complete", 7.5f);

        }
        if (UpChk)
        {
            // Every window from 1 to count is set to play again each time, not only the new one.
            // count is the number of Stop triggers reached so far.
            for (int i = 1; i < count+1; i++)// starting from 1th index
            {
               
                Windows[i].SetActive(true);
                WindowAnim[i].SetTrigger("StartAnim");
            }
            UpChk = false;
            // This sets enabled and not interactable, so the button stays locked until
            // LabourAnimationBtn runs.
            LiftBtn.enabled = true;
        }

        if (LiftChk)
        {
            Lift.transform.localPosition += new Vector3(0f, (0.1f) * Time.deltaTime, 0f);
            
        }
        
    }
    public void LiftUpMethod()
    {
        LiftChk = true;
      

    }
    public void LiftStop()
    {
        Debug.Log("LiftStop Count" + LiftStopCount);

        LiftChk = false;
       

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Stop")
        {
            // Only a Stop moves the window range forward.
            count++;
            AnimationBtn.gameObject.SetActive(true);

            LiftStopCount = LiftStopCount + 1;
            // Turning the stop marker off stops it from counting a second time.
            col.gameObject.SetActive(false);

            UpChk = true;
            LiftBtn.interactable = false;

            LiftChk = false;

        }

    }
    /// <summary>
    /// The character move unlocks the lift button, so the player must play the labour animation at
    /// each floor.
    /// </summary>
    public void LabourAnimationBtn()
    {
        CharacterAnim.SetTrigger("Move");//trigger string for move
        LiftBtn.interactable = true;
        AnimationBtn.gameObject.SetActive(false);
    }


    public void Complete()
    {
        MyMethod.LevelComplete();
    }
    private void BuildingOnOff()
    {
        CameraObj.SetActive(true);
        CamAnim.SetTrigger("CameraMoveStart");
        BuildingOff.SetActive(false);
        BuildingOn.SetActive(true);
      
        
    }
}
