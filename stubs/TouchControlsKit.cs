// Stand-in for Touch Controls Kit: the axes of its controllers, which the host sets for one frame
// of drag ("Touchpad/Mouse X", "Touchpad/Mouse Y").
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string controllerName, string axisName) =>
            axes.TryGetValue(controllerName + "/" + axisName, out float value) ? value : 0f;
    }
}
