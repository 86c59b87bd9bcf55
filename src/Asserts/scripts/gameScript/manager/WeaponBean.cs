/*
 * Pickup description that pairs the inherited count with a weapon id, which DataManager resolves.
 */
using System;
using Game.Script.Manager;

namespace Asserts.scripts.gameScript.manager
{
    [Serializable]
    public class WeaponBean : BasePickUpBean
    {
        public string id;
        public WeaponBean(int count, string id) : base(count) { this.id = id; }
    }
}
