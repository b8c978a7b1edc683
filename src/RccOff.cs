using UnityEngine;

//Level 10 script
public class RccOff : MonoBehaviour
{
    public GameObject RccControll;
    // Start is called before the first frame update
    void Start()
    {

        // The vehicle controls are turned off so they stay hidden for the whole level.
        RccControll.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
