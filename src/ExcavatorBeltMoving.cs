using UnityEngine;

/// <summary>
/// Scrolls the track texture using the body's z velocity.
/// </summary>
public class ExcavatorBeltMoving : MonoBehaviour
{
    public RCC_CarControllerV3 rcc;
    public Rigidbody rccRB;
    public Renderer rend;
    public float scrollSpeed = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }
    // Update is called once per frame
    void Update()
    {
       
            // The offset is time multiplied by velocity, so its rate of change depends on how long
            // the game has run.
            float offset = Time.time * rccRB.velocity.z;
            rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
        
    }
}
