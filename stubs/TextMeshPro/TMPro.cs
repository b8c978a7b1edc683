// Stand-in for TextMesh Pro: the scripts only name its TMPro namespace.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
    }
}
