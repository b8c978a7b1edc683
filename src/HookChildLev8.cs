using UnityEngine;

/// <summary>
/// Level 8 wall slab: it is carried by the hook and counted when it reaches its dummy slot.
/// </summary>
public class HookChildLev8 : MonoBehaviour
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
        // Five walls end level 8. The counter is reset here, so the Invoke is queued once.
        if (WallTriggerLev8.CountDeActive == 5)
        {
            WallTriggerLev8.CountDeActive = 0;
            CameraObj.SetActive(true);
            CamAnim.SetTrigger("CameraMoveStart");
           
           Invoke("LevelCompleteInner", 6.5f);

        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hook")
        {
            
            Debug.Log("Wall Collider Working");
            // Parenting to the hook makes the slab move with it.
            gameObject.transform.SetParent(col.gameObject.transform);



        }
        if (col.gameObject.tag == "Dummy")
        {
            WallTriggerLev8.CountDeActive++;
            // Turning the slab off stops it from adding to the count twice.
            gameObject.SetActive(false);
            Debug.Log("Count Deactive  :" + WallTriggerLev8.CountDeActive);
        }
    }
    /// <summary>
    /// The statics are reset so a new load of the scene starts from zero.
    /// </summary>
    public void LevelCompleteInner()
    {
        WallTriggerLev8.CountDeActive = 0;
        WallTriggerLev8.count = 0;
        MyMethod.LevelComplete();
    }
}
