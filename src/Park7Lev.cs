/*
 * Counts tyre colliders inside this level 7 parking trigger and completes the level once four are
 * in. Each of the tags tyre, tyre1, tyre2 and tyre3 adds one on enter and takes one away on exit,
 * so Count is the number of tagged tyre colliders currently inside.
 */
using UnityEngine;
using UnityEngine.UI;

public class Park7Lev : MonoBehaviour
{
    // Level 7th 
    public int Count;
    private GameManager MyMethod;
    void Start()
    {
        
        MyMethod = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // While Count is 4, Complete is queued once; it is queued again only after it has run.
        if (Count == 4 && !IsInvoking("Complete"))
        {


            
            // The pending call is not cancelled if a tyre leaves during the 2 seconds, so Complete
            // still runs.
            Invoke("Complete", 2f);
            
        }


    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            Count = Count + 1;
            Debug.Log("1st" + Count);
            Debug.Log(col.gameObject.name);

        }
        if (col.gameObject.tag == "tyre1")
        {
            Count = Count + 1;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count = Count + 1;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count = Count + 1;
            Debug.Log("4st" + Count);
        }



    }//OnTrigger enter



    /// <summary>
    /// Exit mirrors enter, so a wheel that rolls back out stops counting: with three wheels in and
    /// one leaving, Count goes from 3 to 2.
    /// </summary>
    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "tyre")
        {
            Count = Count - 1;
            Debug.Log("1st" + Count);

        }
        if (col.gameObject.tag == "tyre1")
        {
            Count = Count - 1;
            Debug.Log("2st" + Count);
        }
        if (col.gameObject.tag == "tyre2")
        {
            Count = Count - 1;
            Debug.Log("3st" + Count);
        }
        if (col.gameObject.tag == "tyre3")
        {
            Count = Count - 1;
            Debug.Log("4st" + Count);
        }
    }//OnTrigger exit
    public void Complete()
    {
        MyMethod.LevelComplete();
    }

}
