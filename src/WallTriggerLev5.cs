/*
 * Reveals the level 5 walls one at a time once the truck is parked. Each Wall or Tomb collider
 * entering this trigger raises the static count. While ParkingLev5.SlabsOnOffChk is set, Update
 * redraws the whole state every frame: walls 1 to count are shown, and only the cube collider and
 * the dummy wall at index count+1 are on, marking the next place to build. CountDeActive is raised
 * by HookChildLev5.
 */
using UnityEngine;

public class WallTriggerLev5 : MonoBehaviour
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

        if(ParkingLev5.SlabsOnOffChk)
        {
                
                // Walls 1 to count are shown and index 0 is left alone. Past the last wall no
                // further wall is shown.
                for ( int i = 0; i < count && i + 1 < WallsOrigionall.Length; i++)
                {
                    WallsOrigionall[i+1].SetActive(true);
                }
                for (int i = 0; i < CubeColliders.Length; i++)
                {
                    // Example: with count 2, walls 1 and 2 are active and only cube collider 3 is
                    // on. Once count+1 passes the last index, every collider is off.
                    if (i == count+1)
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
