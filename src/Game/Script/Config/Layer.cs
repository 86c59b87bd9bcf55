/*
 * Unity layer indices for pick-ups, destructible objects and race bases.
 */
namespace Game.Script.Config
{
    public class Layer
    {
        public static int PickUp = 10;
        /// <summary>
        /// 可破坏物层
        /// </summary>
        public static int Destructible = 11;
        public static int RaceBase = 12;
    }
}
