/*
 * Places this object at one of five camobj positions, chosen by count, and turns Cam to face
 * target; each OnClick steps count from 0 up to 4 and then back to 0.
 */
using UnityEngine;

public class camChk : MonoBehaviour
{
    public GameObject[] camobj;
    public Camera Cam;
    public GameObject target;
    
    public Transform WAngle;
    public Transform CAngle;
    public Transform WHeight;
    public Transform CHeight;
    
    int count;
    // Start is called before the first frame update
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void LateUpdate()
    {
       
            if (count < 4)
            {
                // A lerp factor of 0.001 puts the object a thousandth of the way from
                // camobj[count] toward the next entry; with count 2, for example, it sits at
                // camobj[2] plus 0.001 times the gap to camobj[3]. camobj needs at least five
                // entries.
                transform.position = Vector3.Lerp(camobj[count].transform.position, camobj[count + 1].transform.position, 0.001f);

                Cam.transform.LookAt(target.transform);
            }

            if (count == 4)
            {
                transform.position = Vector3.Lerp(camobj[4].transform.position, camobj[0].transform.position, 0.001f * Time.deltaTime);

                Cam.transform.LookAt(target.transform);
            }

    }
    public void OnClick()
    {
        if (count < 4)
        {
            count += Mathf.Clamp(1, 0, 4);
            Debug.Log("If count" + count);
        }
        else
        {
            count = 0;
            Debug.Log("elase count" + count);
        }
    }
}
