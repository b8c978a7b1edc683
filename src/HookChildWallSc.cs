using UnityEngine;

/// <summary>
/// Sits on a wall slab: the crane hook picks it up, and the dummy slot counts it as placed.
/// </summary>
public class HookChildWallSc : MonoBehaviour
{
    //this script is  for only child 

    public Animator CamAnim;
    public GameObject CameraObj;
    public GameManager MyMethod;
    public static bool OrbitCamChk;
    public GameObject RccCamera;
    void Awake()
    {
        CameraObj.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {
        OrbitCamChk = false;
        MyMethod = FindObjectOfType<GameManager>();
        CamAnim = CameraObj.GetComponent<Animator>();

        CameraObj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once four walls are placed: the count is reset here, so the camera trigger and the
        // Invoke happen once.
        if (WallTrigger.CountDeActive == 4)
        {
            WallTrigger.CountDeActive = 0;
            RccCamera.SetActive(false);
           


            CameraObj.SetActive(true);
            CamAnim.SetTrigger("CameraMoveStart");
            


             Invoke("LevelCompleteInner",5.5f);

        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hook")
        {
            OrbitCamChk = true;
            
            Debug.Log("Wall Collider Working");
            // Parenting to the hook makes the slab follow the crane.
            gameObject.transform.SetParent(col.gameObject.transform);



        }
        if (col.gameObject.tag == "Dummy")
        {
            WallTrigger.CountDeActive++;
            // Turning the slab off after counting it means this object can add only once.
            gameObject.SetActive(false);
            Debug.Log("Count Deactive  :" + WallTrigger.CountDeActive);
        }
    }
    /// <summary>
    /// Resets the shared static counters so the next scene does not start with old values.
    /// </summary>
    public void LevelCompleteInner()
    {
        OrbitCamChk = false;
        WallTrigger.CountDeActive = 0;
        WallTrigger.count = 0;
        MyMethod.LevelComplete();
    }
}
