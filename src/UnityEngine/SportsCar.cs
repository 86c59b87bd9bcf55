/*
 * A BaseCar subclass that adds nothing and inherits all driving control unchanged.
 */
namespace UnityEngine
{
    public class SportsCar : BaseCar
    {
        public SportsCar()
        {
        }
    }
}
