/*
 * Serializable vehicle kind enum whose only member, SportsCar, is zero.
 */
using System;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public enum VehicleType
    {
        SportsCar
        
    }
}
