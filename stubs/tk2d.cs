// Stand-in for 2D Toolkit's camera and button: the camera only keeps the scale mode the scenes set; a click on
// an enabled button, on an active object, sends its message to its target object.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
    public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode { StretchToFit }

    public AutoScaleMode autoScaleMode;
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled && targetObject != null)
            targetObject.SendMessage(messageName);
    }
}
