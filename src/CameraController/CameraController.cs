/*
 * Maps mouse buttons to Unity's input indices zero to two, and declares the camera states in a
 * second namespace.
 */
using Game.Script.Util;
using UnityEngine;

namespace CameraController
{
    enum MouseButtonDown
    {
        MBD_LEFT = 0,
        MBD_RIGHT = 1,
        MBD_MIDDLE = 2,
    }
}

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public enum CamState
    {
        RUN, NORMAL, CLOSE
    }
}
