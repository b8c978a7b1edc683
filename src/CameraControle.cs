using UnityEngine;

/// <summary>
/// Turns on only cam[count]; the others are set inactive on every frame.
/// </summary>
public class CameraControle : MonoBehaviour
{
    public GameObject[] cam;

    int count;
    // Start is called before the first frame update
    void Start()
    {
            count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        for(int i = 0; i < cam.Length; i++)
        {
            if(i == count)
            {
                cam[i].gameObject.SetActive(true);
            }
            else
            {
                cam[i].gameObject.SetActive(false);
            }
        }
    }
    public void OnClick()
    {
        // count runs 0 to 3 and then goes back to 0, so cam needs at least four entries.
        if (count < 3)
        {
            count = Mathf.Clamp(count + 1, 0, 3);
            Debug.Log(count);
        }
        else
        {
            count = 0;
        }
    }
}
