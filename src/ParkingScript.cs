/*
 * Counts tyre colliders inside this trigger, and once Count reaches 4, Update runs the mixer
 * parking sequence. The mixer is snapped to MixerLocation and frozen, driving control and its
 * camera are switched off, and the drum particles and a fade start. Two timed calls follow:
 * FadeOff hides the fade images and resets Count after 3.5 s. AfterPumpFill, at 8.5 s, swaps the
 * dummy pump for the working pump with its controls and joystick, plays a second fade and stops
 * the particles.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ParkingScript : MonoBehaviour
{
    public static int Count;
    public GameObject RccControll;
    public GameObject Drum;
    public GameObject Drum2;
    public ParticleSystem DrumParticle;

    [Header("Vehicles")]
    public GameObject Pump;

    [Header("Vehicles")]
    public GameObject Mixer;

    public GameObject DummyPump;
    public GameObject PumpControll;

    public Image ParkingFade;

    public Transform MixerLocation;

    public GameObject ParkingArea;

    Animator FadeImageParking;

    public GameObject RcCam;

    public GameObject ParticleCamInMixture;
    public GameObject PumpJoyStick;

    public static bool OrbitCamChk;

    public GameObject Fade2;
    public Animator Fade2Anim;

    private void Awake()
    {
        // Awake runs before any Start, so the drum particles and the second drum are off from the
        // first frame.
        DrumParticle.Stop();
        Drum2.SetActive(false);
    }

    void Start()
    {
        OrbitCamChk = false;
        // Count and OrbitCamChk are static and outlive a scene reload, so every load resets them
        // here.
        Count = 0;
        PumpJoyStick.SetActive(false);

        Pump.SetActive(false);
        DummyPump.SetActive(true);
        PumpControll.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // This block runs once while Count stays at 4: FadeOff is pending until it resets Count 3.5
        // seconds later.
        if (Count == 4 && !IsInvoking("FadeOff"))
        {
            OrbitCamChk = true;

            ParkingFade.gameObject.SetActive(true);
            FadeImageParking = GameObject.FindWithTag("Fade").GetComponent<Animator>();
            DrumParticle.Play();
            Mixer.GetComponent<RCC_CarControllerV3>().maxEngineSoundVolume = 0;
            RccControll.SetActive(false);
            Mixer.transform.position = MixerLocation.position;
            Mixer.transform.rotation = MixerLocation.rotation;
            // Freezing all Rigidbody constraints holds the mixer in the snapped pose while its
            // controller is off.
            Mixer.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            ParkingArea.GetComponent<BoxCollider>().enabled = false;
            RcCam.gameObject.SetActive(false);
            ParticleCamInMixture.SetActive(true);
            FadeImageParking.SetTrigger("FadeImageStart");
            Invoke("FadeOff", 3.5f);
            Invoke("AfterPumpFill", 8.5f);
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        // Each collider tagged tyre, tyre1, tyre2 or tyre3 adds one on entry and takes one away on
        // exit, so Count is the number of such colliders inside; the fourth one entering makes it
        // 4.
        if (col.gameObject.tag == "tyre")
        {
            Count++;
            Debug.Log("1st" + Count);
            Debug.Log(col.gameObject.name);
        }
        if (col.gameObject.tag == "tyre1")
        {
            Count++;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count++;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count++;
            Debug.Log("4st" + Count);
        }
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            Count--;
            Debug.Log("1st" + Count);
        }
        if (col.gameObject.tag == "tyre1")
        {
            Count--;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count--;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count--;
            Debug.Log("4st" + Count);
        }


    }
    public void FadeOff()
    {
        Debug.Log("Fade Of Working");
        ParkingFade.gameObject.SetActive(false);
        Fade2.gameObject.SetActive(false);

        // Resetting Count ends the Count == 4 condition, so the sequence in Update does not repeat
        // until four tyres are counted again.
        Count = 0;
    }

    public void PumpJoyStickOn()
    { PumpJoyStick.SetActive(true); }

    public void PumpOn()
    { Pump.SetActive(true); }


    public void AfterPumpFill()
    {
        Debug.Log("AfterPump Fill WOrking");
        Fade2.SetActive(true);
        Fade2Anim = Fade2.GetComponent<Animator>();
        Fade2Anim.SetTrigger("FadeImageStart");
        ParticleCamInMixture.SetActive(false);
        // FadeOff runs again 2 s later to hide this second fade, and it sets Count back to zero
        // again.
        Invoke("FadeOff", 2);
        DummyPump.SetActive(false);
        Pump.SetActive(true);
        PumpControll.SetActive(true);
        PumpJoyStick.SetActive(true);
        DrumParticle.Stop();
    }

}
