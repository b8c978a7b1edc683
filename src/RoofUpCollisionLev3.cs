using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the progress bar and raises the floor while spray particles hit this object, and finishes
/// the level when the bar is full.
/// </summary>
public class RoofUpCollisionLev3 : MonoBehaviour

{
    // This script is for filling the bar collsion with partical effect 
    
    public Image FillBar;
    public Image InnerBar;
    
    public int amount;
    bool particleHitChk = false;
    bool barFullChk = false;
    public GameObject BaseFloor;
    public GameManager Mymethod;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        Mymethod = FindObjectOfType<GameManager>();
        particleHitChk = false;
        barFullChk = false;
        amount = 1;
        // The speed is copied once here; later changes to ParkingMixer.FloorSpeed are not seen.
        speed = ParkingMixer.FloorSpeed;




    }

    // Update is called once per frame
    void Update()
    {

      if(particleHitChk && barFullChk==false)//here we call a IEnumertor FillBarMethod For filling the bar progress
        {
            
            StartCoroutine("FillBarMethod");

          
        }
    }
    /// <summary>
    /// Every particle collision starts its own coroutine, so a steady spray runs many fills at the
    /// same time.
    /// </summary>
    private void OnParticleCollision(GameObject other)//collision check bool 
    {
        InnerBar.gameObject.SetActive(true);
        Debug.Log("Particle Hit");

        StartCoroutine("FillBarMethod");


    }
    IEnumerator FillBarMethod()// bar activeinside 
    {
            // amount goes up before the wait, so the one-second delay only holds back the bar and
            // floor update.
            amount++;
        yield return new WaitForSeconds(1f);
        // The bar is full at 326 hits, for example 163 gives 0.5.
        InnerBar.fillAmount = amount/326f;//326 with is divded by the amount of progress
            Debug.Log("3rdLevelWorking");
        // The rise grows with amount, so each hit lifts the floor more than the one before it.
        BaseFloor.transform.localPosition +=new Vector3(0f, (0.003f) * amount * Time.deltaTime, 0f);


        // This uses integer division, so it is true for amount from 326 to 651; barFullChk makes
        // LevelComplete run only once.
        if((amount/326)==1 && barFullChk==false)
        {
            barFullChk = true;
            Mymethod.LevelComplete();
            Debug.Log("Barr Fillcompletely");
        }

      

       particleHitChk = false;//resert the bool value

        


    }


  
}
