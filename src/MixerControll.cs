using UnityEngine;

public class MixerControll : MonoBehaviour
{
   
    [SerializeField] private float DrumSpeed;
    public GameObject Drum;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // The drum turns at 0.05 * DrumSpeed degrees a second, the same formula ParkingMixer uses.
       Drum.transform.Rotate(new Vector3(0.05f * DrumSpeed * Time.deltaTime, 0f, 0f));
    }
}
