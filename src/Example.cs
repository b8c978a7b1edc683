/*
 * Moves the object back and forth along world x between minimum and maximum, two seconds per leg;
 * at each end the bounds swap and t restarts at 0.
 */
using UnityEngine;



public class Example : MonoBehaviour
{

    /// <summary>
    /// Each instance keeps its own phase.
    /// </summary>
    float t = 0;
    public float minimum = -1;
    public float maximum = 1;
    void Update()
    {
        transform.position = new Vector3(Mathf.Lerp(minimum, maximum, t), 0,0);
        t += 0.5f * Time.deltaTime;

        if (t > 1.0f)
        {
            float temp = maximum;
            maximum = minimum;
            minimum = temp;
            t = 0.0f;
        }
    }
}
