using UnityEngine;

/// <summary>
/// Moves the guide arrow on when a truck or player passes this checkpoint.
/// </summary>
public class CheckPointsTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Truck" || col.gameObject.tag == "Player")
        {
            Debug.Log("Trigger is Done");
            // Every entry counts, so passing back through a checkpoint moves the arrow on again.
            ArrowControll.ObsCount++;
            Debug.Log("Count"+ ArrowControll.ObsCount);
        }
    }
}
