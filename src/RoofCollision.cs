using UnityEngine;

/// <summary>
/// Sets a static flag when the rising floor reaches the "Finish" trigger.
/// </summary>
public class RoofCollision : MonoBehaviour
{
    public static bool roofUpChk;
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
        if(col.gameObject.tag == "Finish")
        {
            roofUpChk = true;
        }
    }
}
