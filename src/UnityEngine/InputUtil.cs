namespace UnityEngine
{
    /// <summary>
    /// Movement and look input read from Unity's named input axes.
    /// </summary>
    public static class InputUtil
    {
        public static float getHorizontal()
        {
            return Input.GetAxis("Horizontal");
        }

        public static float getVertical()
        {
            return Input.GetAxis("Vertical");
        }

        public static float getMouseX()
        {
            return Input.GetAxis("Mouse X");
        }

        public static float getMouseY()
        {
            return Input.GetAxis("Mouse Y");
        }
    }
}
