using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a progress bar and raises the floor while pumped particles hit it.
/// </summary>
public class RoofUpCollision : MonoBehaviour
{
    public Image FillBar;
    public Image InnerBar;
    public int amount;

    bool particleHitChk;
    bool barFullChk;

    public GameObject BaseFloor;

    public GameManager Mymethod;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        Mymethod = FindObjectOfType<GameManager>();
        particleHitChk = false;
        barFullChk = false;
        // ParkingMixer.FloorSpeed is read only once, and speed is not used below.
        speed = ParkingMixer.FloorSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        if (particleHitChk == true && barFullChk == false)
        {
           // One coroutine starts for each hit; particleHitChk is cleared, so the next one waits
           // for a new hit.
           StartCoroutine("FillBarMethod");
           particleHitChk = false;
        }
       
    }
     
    private void OnParticleCollision(GameObject other) {
        InnerBar.gameObject.SetActive(true);
        Debug.Log("Particle Hit");
        particleHitChk = true;
    }

    IEnumerator FillBarMethod()
    {
        amount++;
        yield return new WaitForSeconds(1);
        Debug.Log("2ndLevelWorking");

        // The rise grows with amount; for amount 100 at a 0.02 s frame it is 0.01 units.
        BaseFloor.transform.localPosition += new Vector3(0, 0.005f * amount * Time.deltaTime, 0);

        if (RoofCollision.roofUpChk == true)
        {
            // Once the floor touches the finish trigger, the bar is forced full and the level
            // completes.
            amount = 336;
            Mymethod.LevelComplete();
            Debug.Log("Barr Fillcompletely");
            RoofCollision.roofUpChk = false;
        }
        // 336 counts a full bar.
        InnerBar.fillAmount = amount / 336f;

        particleHitChk = false;
    }
}
