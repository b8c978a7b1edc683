using UnityEngine;


public class RccControllOnOff : MonoBehaviour {

 public GameObject[] PopUpsIn;
 public GameObject RccControll;

	void Start () {
		
	}
	
	void Update () {
		// RccControll is hidden while any popup is open. An empty array leaves it untouched.
		for (int i = 0; i < PopUpsIn.Length; i++)
		{
			if (PopUpsIn[i].activeSelf)
			{
				RccControll.SetActive(false);
				return;
			}
			else
			{
				RccControll.SetActive(true);
			}
		}
	}
}
