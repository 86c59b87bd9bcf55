/*
 * Sword is a combat weapon whose only addition is its ID, "Sword".
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.CombatWeapon
{
    public class Sword : BaseCombatWeapon
    {
        public Sword()
        {
        }

        public override string getID()
        {
            return "Sword";
        }
    }
}
