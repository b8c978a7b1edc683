/*
 * Ends the level on trigger entry. A "cube"-tagged collider shows the level-complete image and a
 * "Mario"-tagged one shows the level-failed image. Either one freezes the game by setting
 * Time.timeScale to 0, which Start restores to 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class Trigger : MonoBehaviour {


	public Image levelcompl;
    
	public Image Levelfailed;
	
	// Use this for initialization
	void Start () {

    Time.timeScale = 1;

	levelcompl.gameObject.SetActive(false);

	Levelfailed.gameObject.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    

    public void OnTriggerEnter(Collider col){


		if (col.gameObject.tag == "cube")
		{
           

			Time.timeScale = 0;
			levelcompl.gameObject.SetActive(true);
            

		}
        else if (col.gameObject.tag == "Mario")
        {
            Time.timeScale = 0;
            Levelfailed.gameObject.SetActive(true);
        }
	}

}
