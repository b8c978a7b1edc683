// Stand-in for UnityEngine.SceneManagement: the scripts only name the namespace.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
