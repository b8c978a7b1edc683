// Stand-in for Control Freak 2's CF2Input: the axis values that the on-screen controls set.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;

        /// <summary>Stand-in only: the host moves an on-screen control.</summary>
        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}
