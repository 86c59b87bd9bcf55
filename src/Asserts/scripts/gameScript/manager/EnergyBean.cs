/*
 * Pickup description that pairs the inherited count with an EnergyType, which chooses the energy
 * prefab.
 */
using System;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public class EnergyBean : BasePickUpBean
    {
        public EnergyType type;

        public EnergyBean(int count, EnergyType type) : base(count) { this.type = type; }
    }
}
