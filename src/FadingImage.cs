/*
 * Moves an Image's alpha toward a target value each frame; FadeOut and FadeIn only change that
 * target, to 0 or 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadingImage : MonoBehaviour
{
    private Image image;
    private float targetAlpha;
    public float FadeRate;
    // Start is called before the first frame update
    void Start()
    {
        image = GetComponent<Image>();
        if (image == null)
        {
            Debug.LogError("Error: No image on " + name);
        }

        // Uses a copy of the material so the alpha change affects only this Image and not others
        // that share the asset.
        image.material = Instantiate(image.material);
        targetAlpha = image.material.color.a;
    }

    // Update is called once per frame
    void Update()
    {
        Color curColor = image.material.color;
        float alphaDiff = Mathf.Abs(curColor.a - targetAlpha);
        if (alphaDiff > 0.0001f)
        {
            // Each frame closes a fraction of the gap equal to FadeRate times frame time. For
            // example, with FadeRate 2 at 60 fps, an alpha of 1 heading to 0 becomes about 0.967,
            // so the fade eases out; it stops once it is within 0.0001 of the target.
            curColor.a = Mathf.Lerp(curColor.a, targetAlpha, FadeRate * Time.deltaTime);
            image.material.color = curColor;
        }
    }
    public void FadeOut()
    {
        targetAlpha = 0.0f;
    }
    public void FadeIn()
    {
        targetAlpha = 1.0f;
    }
}
