using UnityEngine;

/// <summary>
/// Turns on only the environment whose index equals the saved level; index 0 is never touched.
/// </summary>
public class AllLevelEnvController : MonoBehaviour
{
    public GameObject[] EnvironmentSelection;

    int id;
    // Start is called before the first frame update
    void Start()
    {
        id = Preferences.Instance.Level; 

        // The loop starts at 1, so EnvironmentSelection[0] keeps the state it had in the scene.
        for(int i = 1; i < EnvironmentSelection.Length; i++)
        {
            if (i == id)
            {
                Debug.Log("Environment Id " + id);
                EnvironmentSelection[i].SetActive(true);
            }
            else
            {
                EnvironmentSelection[i].SetActive(false);
            }
        }

     }

    // Update is called once per frame
    void Update()
    {
        
    }
}
