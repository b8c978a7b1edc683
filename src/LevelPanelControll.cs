/*
 * Shows one level panel at a time, chosen by the static PanelCount, which the right and left
 * handlers step between 1 and 3.
 */
using UnityEngine;


public class LevelPanelControll : MonoBehaviour {

 public GameObject[] LevelPanel;
 public static int PanelCount;

 



	void Start () {

	 PanelCount = 1;
     PanelOnOff();
   
	}
	

	void Update () {
		
			
		

		

		}

	public void OnClickRight()
	{


		if (PanelCount < 3)
		{

			// Mathf.Clamp(1, 1, 3) is always 1, so each click adds exactly 1.
			PanelCount += Mathf.Clamp(1, 1, 3);

		}
		else
		{
 
		}

		PanelOnOff();

	}

	public void OnClickLeft()
	{
		
		if (PanelCount > 1)
		{

		    PanelCount -= Mathf.Clamp(1, 1, 3);

		}
		else
		{

		}
		

		PanelOnOff();

	}
	private void PanelOnOff()
	{
		// Starting at index 1 leaves LevelPanel[0] untouched by this loop.
		for (int i = 1; i < LevelPanel.Length; i++)
		{

			if (i == PanelCount)
			{

				LevelPanel[i].SetActive(true);

			}
			else
			{

				LevelPanel[i].SetActive(false);

			}

		}

	}
}
