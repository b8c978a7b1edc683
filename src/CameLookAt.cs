using UnityEngine;

/// <summary>
/// Turns the camera to the next object in levels 9 and 10 and ends the level after five objects are
/// done.
/// </summary>
public class CameLookAt : MonoBehaviour
{
    //this script is for wall level 9 and wall 10 shiffting
    public GameObject[] Objects;
    /// <summary>
    /// Only the panel for the current level is turned on; the other keeps its state from the scene.
    /// </summary>
    [Header("Level UI")]
    public GameObject Lev9thControll; //level control for  show the panels
    public GameObject Lev10thControll;
    private int previous;
    public GameObject Cameraobj;
    public Animator CamAnim;
    private GameManager MyMethod;
    // Start is called before the first frame update
    void Start()
    {
        if(Preferences.Instance.Level == 9)
        {

            Lev9thControll.SetActive(true);
        }
        if (Preferences.Instance.Level == 10)
        {
            Lev10thControll.SetActive(true);
        }
        CamAnim = Cameraobj.GetComponent<Animator>();

        MyMethod = FindObjectOfType<GameManager>();

        Cameraobj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {


        // Levels 9 and 10 do the same thing. The Invoke is queued once; LevelComplete sets ObsCount
        // back to 0.
        if (Preferences.Instance.Level == 10 && DraggableB.ObsCount == 5 && !IsInvoking("LevelComplete"))
        {
            Cameraobj.SetActive(true);
            CamAnim.SetTrigger("CamStart");
           
         Invoke("LevelComplete",4f);
            

        }
        if(Preferences.Instance.Level == 9 && DraggableB.ObsCount == 5 && !IsInvoking("LevelComplete"))
        {
            Cameraobj.SetActive(true);
            CamAnim.SetTrigger("CamStart");
          
           Invoke("LevelComplete", 4f);
          



        }
        // Objects needs more than ObsCount entries to turn the camera; at 5 with a shorter array
        // the look stops.
        for (int i = 0; i < Objects.Length; i++)
        {
            if (i == DraggableB.ObsCount)
            {
                transform.LookAt(Objects[DraggableB.ObsCount].transform);
            }
        }
        
        
    }

    /// <summary>
    /// ObsCount is reset before the level completes so the static does not carry into the next
    /// load.
    /// </summary>
    private void LevelComplete()
    {
        DraggableB.ObsCount = 0;
        MyMethod.LevelComplete();
    }
}
