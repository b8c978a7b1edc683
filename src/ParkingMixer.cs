/*
 * Parks the mixer truck and switches the scene to the spraying stage. Tyre colliders tagged tyre
 * to tyre3 raise Count on enter and lower it on exit. When all four are inside, Update snaps
 * MixtureObj to MixtureLocation, freezes it, hides the truck buttons, shows the fill bar and spray
 * button, plays the fade, and swaps the spinning drum for the dummy drum. FixedUpdate turns both
 * drums on every step. The static FloorSpeed set in Start is read by RoofUpCollisionLev3 as its
 * speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingMixer : MonoBehaviour
{
    //This script is for disabling objects and particles in the level 1 scene and the orbit camera chk
    
    
    public int Count;
    public Transform MixtureLocation;
    public GameObject MixtureObj;
    public GameObject RccControllButtons;

    public Image FadeImage;
    public Animator Fadeanim;

    public GameObject Drum;
    public GameObject DummyDrum;
    public GameObject UiPanel;

    [SerializeField] private float DrumSpeed;

    public ParticleSystem ParticleSpray;

    public Button SprayFillBtn;
    private Image FadeImageParking;
    public static float FloorSpeed;
    

    public static bool OrbitCamChk;//rotate orbit camera chk 


    /// <summary>
    /// Awake runs before Start, so the dummy drum and the spray are already off before the first
    /// frame.
    /// </summary>
    void Awake()
    {
        DummyDrum.SetActive(false);
        
        ParticleSpray.Stop();
    }

    // Start is called before the first frame update
    void Start()
    {
        OrbitCamChk = false;
        UiPanel.SetActive(false);//fill bar panel
        // Static, so it is set back to 1 each time this object starts, before other scripts read
        // it.
        FloorSpeed = 1f;
        SprayFillBtn.gameObject.SetActive(false);
        FadeImage.gameObject.SetActive(false);

        Fadeanim = FadeImage.GetComponent<Animator>();
        Drum.SetActive(true);
    }

   
    void Update()
    {
       
           if (Count == 4) //mixture location set
        {
            
             
            MixtureObj.transform.position = MixtureLocation.position;
            MixtureObj.transform.rotation = MixtureLocation.rotation;
           
            RccControllButtons.SetActive(false);
            MixtureObj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;//freeze constrain
           
            OrbitCamChk = true;//rotate orbit cam//UI button change and fill bar active

            UiPanel.SetActive(true);//UI fill bar

            // Turning off this box collider keeps it from taking further trigger events once the
            // truck is placed.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            SprayFillBtn.gameObject.SetActive(true);//spray spary btn fill
            FadeImage.gameObject.SetActive(true);
            Fadeanim.SetTrigger("FadeImageStart");
           
            Drum.SetActive(false);
            DummyDrum.SetActive(true);
            Debug.Log("Parked");
            // FadeOff sets Count back to 0 after two seconds, which is what stops this block from
            // running again.
            Invoke("FadeOff", 2f);
            


        }
       

        


    }
    private void FixedUpdate()
    {
        // Each drum turns about its x axis by 0.05 × DrumSpeed × step time. With DrumSpeed 100 and
        // a 0.02 s step, that is 0.1 degrees per step.
        Drum.transform.Rotate(new Vector3( 0.05f * DrumSpeed * Time.deltaTime , 0f, 0f) );//rotation of the drum
        DummyDrum.transform.Rotate(new Vector3(0.05f * DrumSpeed * Time.deltaTime, 0f, 0f));
    }

    public void OnTriggerEnter(Collider col)//mixture trigger counting 
    {
        if (col.gameObject.tag == "tyre")
        {
            Count = Count + 1;
            Debug.Log("1st" + Count);
            Debug.Log(col.gameObject.name);

        }
        if (col.gameObject.tag == "tyre1")
        {
            Count = Count + 1;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count = Count + 1;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count = Count + 1;
            Debug.Log("4st" + Count);
        }



    }//OnTrigger enter



    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            Count = Count - 1;
            Debug.Log("1st" + Count);

        }
        if (col.gameObject.tag == "tyre1")
        {
            Count = Count - 1;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count = Count - 1;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count = Count - 1;
            Debug.Log("4st" + Count);
        }
    }//OnTrigger exit


    /// <summary>
    /// Called from the spray button that is shown once the truck is parked; it only starts the
    /// particle spray.
    /// </summary>
    public void SprayBtn()
    {
        ParticleSpray.Play();
    }
    void FadeOff()
    {
        Count = 0;
        FadeImage.gameObject.SetActive(false);
    }


}
