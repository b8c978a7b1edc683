/*
 * Handles one wall piece in level 5. A Hook trigger makes the piece a child of the hook so it
 * moves with it, and a Dummy trigger hides the piece and adds one to the shared
 * WallTriggerLev5.CountDeActive. Because that counter is static, whichever piece is dropped fourth
 * starts the camera animation and queues LevelCompleteInner.
 */
using UnityEngine;

public class HookChildLev5 : MonoBehaviour
{
    //this script is  for only child 
    public Animator CamAnim;
    public GameObject CameraObj;
    public GameManager MyMethod;
    // Start is called before the first frame update
    void Start()
    {
        MyMethod = FindObjectOfType<GameManager>();
        CamAnim = CameraObj.GetComponent<Animator>();
        CameraObj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("Count Variable Update: "+ParkingLev5.count);
        
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hook")
        {
            Debug.Log("Wall Collider Working");
            gameObject.transform.SetParent(col.gameObject.transform);



        }
        if (col.gameObject.tag == "Dummy")
        {
            WallTriggerLev5.CountDeActive++;
            gameObject.SetActive(false);
            Debug.Log("Count Deactive  :" + WallTriggerLev5.CountDeActive);
            // Only the piece whose drop brings the shared count to exactly 4 reaches this branch.
            if(WallTriggerLev5.CountDeActive == 4)
            {
                Debug.Log("5th Level Working");
                CameraObj.SetActive(true);
                CamAnim.SetTrigger("CameraMoveStart");
                Invoke("LevelCompleteInner",2.5f);
            }
        }
    }
    public void LevelCompleteInner()
    {

        Debug.Log("Count Variable for Innter: "+ ParkingLev5.count);
        // These counters are static and shared with ParkingLev5 and WallTriggerLev5, so they are
        // zeroed before GameManager.LevelComplete is called.
        ParkingLev5.count= 0;
        ParkingLev5.SlabsOnOffChk = false;
        WallTriggerLev5.CountDeActive = 0;
        WallTriggerLev5.count = 0;
        
        MyMethod.LevelComplete();
        

    }
}
