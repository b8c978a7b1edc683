// Stand-in for Realistic Car Controller: the car's engine sound setting and the pedal flags that
// its UI pedal buttons set. The vehicle physics is not rebuilt.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxEngineSoundVolume = 1f;
}

public class RCC_UIController : MonoBehaviour
{
    public static bool AccelratorChk;
    public static bool BreakChk;
}
