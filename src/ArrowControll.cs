using UnityEngine;

/// <summary>
/// Shows only the parking marker at index ObsCount and turns this arrow toward it.
/// </summary>
public class ArrowControll : MonoBehaviour
{
    public GameObject[] Parking;

    /// <summary>
    /// Static and advanced by CheckPointsTrigger; Start resets it to 0 when the scene loads.
    /// </summary>
    public static int ObsCount;

    private void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        ObsCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // When ObsCount is past the end, every marker is hidden and the arrow keeps its last
        // heading.
        for (int i = 0; i < Parking.Length; i++)
        {
            if (i == ObsCount)
            {
                Parking[i].SetActive(true);
                this.transform.LookAt(Parking[i].transform);
            }
            else
            {
                Parking[i].SetActive(false);
            }
        }
    }
}
