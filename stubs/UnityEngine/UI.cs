// Stand-in for UnityEngine.UI's Image and Button: their state only, nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        // Every image shares one default material until it is given its own.
        static readonly Material defaultMaterial = new Material();
        Material ownMaterial;
        float fill = 1f;

        public Material material { get => ownMaterial ?? defaultMaterial; set => ownMaterial = value; }
        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0f, 1f); }
        public bool raycastTarget { get; set; } = true;
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
