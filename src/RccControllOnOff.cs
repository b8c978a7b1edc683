using UnityEngine;


public class RccControllOnOff : MonoBehaviour {

 public GameObject[] PopUpsIn;
 public GameObject RccControll;

	void Start () {
		
	}
	
	void Update () {
		// Each entry in the array sets RccControll again. An empty array leaves it untouched.
		for (int i = 0; i < PopUpsIn.Length; i++)
		{
			if (PopUpsIn[i].activeSelf)
			{
				RccControll.SetActive(false);
			}
			else
			{
				RccControll.SetActive(true);
			}
		}
	}
}
