// Plain stand-in for the sample assets' cross-platform input: a new VirtualAxis is kept here
// under its name until Remove takes it out.
using System.Collections.Generic;

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

        public static bool AxisExists(string name) { return axes.ContainsKey(name); }

        public class VirtualAxis
        {
            public string name { get; private set; }

            public VirtualAxis(string name)
            {
                this.name = name;
                axes[name] = this;
            }

            public void Remove() { axes.Remove(name); }
        }
    }
}
