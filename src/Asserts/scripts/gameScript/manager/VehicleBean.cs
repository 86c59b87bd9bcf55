/*
 * Pickup description that pairs the inherited count with a VehicleType, which chooses the vehicle
 * prefab.
 */
using System;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public class VehicleBean : BasePickUpBean
    {
        public VehicleType type;
        public VehicleBean(int count, VehicleType type) : base(count) { this.type = type; }
    }
}
