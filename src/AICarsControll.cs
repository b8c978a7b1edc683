/*
 * Drives Vehicle forward at 5 units per second along its own z axis and keeps it facing
 * Points[count]; leaving a Point trigger moves count on, and after the last point count goes back
 * to index 1.
 */
using UnityEngine;

public class AICarsControll : MonoBehaviour
{
    public GameObject[] Points;
    public GameObject Vehicle;

    int count = 0;
    // Start is called before the first frame update
    void Start()
    {
        count = 1;
        LookAtPoint();
    }

    // Update is called once per frame
    void Update()
    {
       Vehicle.transform.Translate(0, 0, 5 * Time.deltaTime);
    }
   
    private void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag == "Point")
        {
            if (count < Points.Length - 1)
            {
                // Switching off the passed point's collider stops it from firing again during this
                // lap.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                count += Mathf.Clamp(1, 1, Points.Length - 1);
                LookAtPoint();
            }
            else if(count == Points.Length - 1)
            {
                // With 4 points, count runs 1, 2, 3 and then resets here to 1, and every collider
                // switched off along the way is turned back on for the next lap.
                count = 1;
                Debug.Log(count);
                LookAtPoint();
                for(int i =0;i<Points.Length; i++)
                {
                    Points[i].GetComponent<BoxCollider>().enabled = true;
                }
            }
        }
    }

    void LookAtPoint()
    {
        for(int i =1;i<Points.Length; i++)
        {
            if(i == count)
            {
                Vehicle.transform.LookAt(Points[i].transform);
            }
        }
    }
}
