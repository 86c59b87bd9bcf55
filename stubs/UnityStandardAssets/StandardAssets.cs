// Stand-in for Unity's Standard Assets: the car's user control and audio, and the camera motion blur, as
// behaviours that can be switched on and off.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarUserControl : MonoBehaviour { }

    public class CarAudio : MonoBehaviour { }
}

namespace UnityStandardAssets.ImageEffects
{
    public class CameraMotionBlur : MonoBehaviour { }
}
