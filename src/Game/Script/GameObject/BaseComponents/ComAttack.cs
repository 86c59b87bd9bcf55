/*
 * Abstract base for attack components: subclasses implement gun and ejector attacks and their hit
 * handling. rayCastCenterPoint is the entity position raised 0.7 units, and the component never
 * needs looping.
 */
using Asserts.scripts.RenteTec.util;
using Game.Script.GameObject.Weapon;
using UnityEngine;

namespace Game.Script.GameObject.BaseComponents
{
    public abstract class ComAttack : BaseEntityComponent
    {
        public Vector3 rayCastCenterPoint {
            get => transform.position + Vector3.up * 0.7F;
        }

        public override bool needLoop()
        {
            return false;
        }

        public abstract RayCastResult gunAttackOnce(GunWeapon gunWeapon);
        public abstract void gunHitDeal(RaycastHit info, GunWeapon currentWeapon);
        public abstract void ejectorAttackOnce(Ejector ejector);
        public abstract void ejectorHitDeal(Ejector ejector);
    }
}
