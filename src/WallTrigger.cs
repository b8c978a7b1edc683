using UnityEngine;

/// <summary>
/// Shows the wall slabs one step at a time. count is the number of walls done, and index count + 1
/// is the next slot.
/// </summary>
public class WallTrigger : MonoBehaviour
{
    // this script is for tomb step by step activate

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
    /// <summary>
    /// the value of the count can be called in the other script which is hookchild
    /// </summary>
    void Update()
    {

        // Only runs in level 4; in other levels the arrays are left as they are.
        if (Preferences.Instance.Level == 4)//level value
        {
                
                // Walls 1 to count are shown, and index 0 is never touched here. Past the last wall
                // no further wall is shown.
                for ( int i = 0; i < count && i + 1 < WallsOrigionall.Length; i++)//for loop starts with 0 here itself we write its staring value i.e >0
                {
                    WallsOrigionall[i+1].SetActive(true);//this  gameobject had an array named WallsOrigionall[] serialize int the unity Editor we can see here count  Plus 1 because i becomes 0 during the start  and incremenets with every statement( wall active through the count ++)
                }
                // Exactly one cube collider, the one at count + 1, is active; all the others are
                // turned off each frame.
                for (int i = 0; i < CubeColliders.Length; i++)
                {
                    if (i == count+1)//here count+1 that is a wall count after this count value will become 0 every time we complete the whole procedure
                    {
                    CubeColliders[i].SetActive(true);//so this cube collider will be active as the count++
                    }
                    else
                    {
                        CubeColliders[i].SetActive(false);//this cube collider basically a wall , deactive
                    }
                }
                // The dummy wall at count + 1 is both visible and solid, to mark where the next
                // slab goes.
                for (int i = 0; i < DummyWalls.Length; i++)
                {
                    if (i == count + 1)//here count+1 that is a wall count after this count value will become 0 every time we complete the whole procedure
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
    /// <summary>
    /// Each Wall or Tomb that enters moves the step forward by one. The same object entering again
    /// counts again.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Wall" || col.gameObject.tag == "Tomb")//this is for tomb activate
        {
            Debug.Log("Wall Is Done");
            count++;//count variable

            Debug.Log("Count" + count);


        }


    }
}
