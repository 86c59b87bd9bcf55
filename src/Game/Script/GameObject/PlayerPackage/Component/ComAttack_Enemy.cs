/*
 * Enemy attack component whose gun shots do no raycast: the result only carries an aim point near
 * the target's centre. Its hit hooks, ejector hooks and loop are empty.
 */
using Asserts.scripts.RenteTec.util;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Weapon;
using Game.Script.GameObject.Weapon.OneShootGun;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.Component {
    public class ComAttack_Enemy : ComAttack {
        protected Enemy enemy => (Enemy)host;

        public override void init() {
            base.init();
        }

        public override void loop() {
        }

        public override RayCastResult gunAttackOnce(GunWeapon gunWeapon) {
            // The aim point is a random offset of up to one unit, shifted by −1.2 × difficultValue
            // on each axis, so difficultValue 1 moves it by (−1.2, −1.2, −1.2). enemy.target must
            // be set.
            var position = enemy.target.comAttack.rayCastCenterPoint + Random.insideUnitSphere -
                                   Vector3.one * 1.2f * enemy.difficultValue;
            return new RayCastResult(false, position, default(RaycastHit));
        }

        public override void gunHitDeal(RaycastHit info, GunWeapon currentWeapon) {
        }

        public override void ejectorAttackOnce(Ejector ejector) {
        }

        public override void ejectorHitDeal(Ejector ejector) {
        }
    }
}
