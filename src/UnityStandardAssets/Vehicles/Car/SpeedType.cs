/*
 * Speed unit, miles or kilometres per hour; internal to the assembly.
 */
namespace UnityStandardAssets.Vehicles.Car
{
    internal enum SpeedType
    {
        MPH,
        KPH
    }
}
