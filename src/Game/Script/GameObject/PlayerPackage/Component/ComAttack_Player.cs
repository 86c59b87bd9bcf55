/*
 * Resolves the player's attacks against the world. A gun shot casts the camera's screen-center ray
 * out to the weapon's shootRange and, on a hit, acts by the hit object's tag: enemies take damage
 * from the weapon and destructive objects are crushed. An ejector attack casts no ray and instead
 * damages every entity currently inside the ejector's trigger volume except its owner. loop is
 * overridden as empty, so this component does no per-tick work of its own.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.RenteTec.util;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using RenteTec.extension;
using Game.Script.Config;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComAttack_Player : ComAttack
    {
        public ComAttack_Player()
        {
        }

        protected new Player player => (Player) host;

        public override void init()
        {
            base.init();
        }

        public override void loop()
        {
        }

        public override RayCastResult gunAttackOnce(GunWeapon gunWeapon)
        {
            var rayCastResult =
                RayUtil
                    .rayCast(player.comCamera.cameraForwardCenterRay,
                        gunWeapon.shootRange);
            if (rayCastResult.hit)
            {
                gunHitDeal(rayCastResult.info, gunWeapon);
            }

            // The result is returned whether or not anything was hit, so callers can read hit and
            // info themselves.
            return rayCastResult;
        }

        public override void gunHitDeal(RaycastHit info, GunWeapon currentWeapon)
        {
            string itemTag = info.transform.tag;
            if (itemTag == Tag.ENEMY)
            {
                info.collider.gameObject.GetComponent<Enemy>().damage(currentWeapon);
                return;
            }

            // A destructive object may carry a destruction component, a MetalBarrel, both or
            // neither; each one found is crushed. Objects with any tag other than enemy or
            // destructive are left untouched.
            if (itemTag == Tag.DESTRUCTIVE)
            {
                destruction destructionComponent = info.transform.GetComponent<destruction>();
                if (destructionComponent)
                {
                    destructionComponent.Crushing();
                }
                
                MetalBarrel metalBarrelComponent = info.transform.GetComponent<MetalBarrel>();
                if (metalBarrelComponent)
                {
                    metalBarrelComponent.Crushing();
                }
                return;
            }
        }

        public override void ejectorAttackOnce(Ejector ejector)
        {
            ejectorHitDeal(ejector);
        }

        public override void ejectorHitDeal(Ejector ejector)
        {
            List<Asserts.scripts.gameScript.gameObject.BaseEntity> triggeredList = ejector.ejectorColliderHelper.triggeredList;
            triggeredList.ForEach(i =>
            {
                // Compared by reference with the ejector's host, so the wielder is never damaged
                // by their own stream even while standing inside the trigger volume.
                if (i!=ejector.host)
                {
                    i.getComponentEx<Asserts.scripts.gameScript.gameObject.BaseEntity>().damage(ejector);
                }
            });
        }
    }
}
