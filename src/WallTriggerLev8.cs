/*
 * Steps through the level 8 walls the same way, but only in level 8 and only after LiftControll
 * has set StopLiftChk at the top of the lift. Wall or Tomb colliders entering this trigger raise
 * the static count, and HookChildLev8 raises and resets CountDeActive.
 */
using UnityEngine;

public class WallTriggerLev8 : MonoBehaviour
{
    

    public GameObject[] WallsOrigionall;
    public GameObject[] CubeColliders;
    public GameObject[] DummyWalls;
    public static int CountDeActive;
    public static int count;
    void Start()

    {
        // The counts are static, so a new load of the scene starts them from zero.
        count = 0;
        CountDeActive = 0;
    }

    void Update()
    {

        // Both conditions are checked every frame, so nothing here changes until the lift has
        // reached its Finish trigger.
        if (Preferences.Instance.Level == 8 && LiftControll.StopLiftChk)
        {

            // Index 0 is never shown. Past the last wall no further wall is shown.
            for (int i = 0; i < count && i + 1 < WallsOrigionall.Length; i++)
            {
                WallsOrigionall[i + 1].SetActive(true);
            }
            for (int i = 0; i < CubeColliders.Length; i++)
            {
                if (i == count + 1)
                {
                    CubeColliders[i].SetActive(true);
                }
                else
                {
                    CubeColliders[i].SetActive(false);
                }
            }
            for (int i = 0; i < DummyWalls.Length; i++)
            {
                // count starts at 0, so index 1 is the first target and index 0 is never enabled
                // by this loop.
                if (i == count + 1)
                {
                    DummyWalls[i].GetComponent<BoxCollider>().enabled = true;
                    DummyWalls[i].GetComponent<MeshRenderer>().enabled = true;
                }
                else
                {
                    DummyWalls[i].GetComponent<BoxCollider>().enabled = false;
                    DummyWalls[i].GetComponent<MeshRenderer>().enabled = false;
                }
            }
        }

    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Wall" || col.gameObject.tag == "Tomb")
        {
            Debug.Log("Wall Is Done");
            count++;

            Debug.Log("Count" + count);


        }


    }
}
