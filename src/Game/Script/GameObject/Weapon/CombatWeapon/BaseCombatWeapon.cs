/*
 * Base for melee weapons. A left-click plays the host's combat attack animation named by
 * attackAnimeName, and further attacks are then blocked until the host's delayRecall calls
 * resetAttack after attackSpeed, which is 300 by default.
 */
using System;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using RenteTec.extension;
using Object = UnityEngine.Object;

namespace Game.Script.GameObject.Weapon.CombatWeapon
{
    public abstract class BaseCombatWeapon : BaseWeapon
    {
        public string attackAnimeName;

        public string attackHitSound;
        public string attackPeopleVoice;

        public string attackSound;
        public float colliderScale;

        protected int attackSpeed = 300;
        private bool canAttack = true;

        protected BaseCombatWeapon()
        {
        }

        public override void fire()
        {
            host.playCombatAttackAnime(attackAnimeName);
        }

        public override void mouseLeftDown()
        {
            if (canAttack)
            {
                // canAttack is cleared before scheduling and firing, so clicks during the cooldown
                // are dropped rather than queued.
                canAttack = false;
                host.delayRecall(attackSpeed,resetAttack);
                attackOnce();
            }
        }

        public void attackOnce()
        {
            fire();
        }

        private void resetAttack()
        {
            canAttack = true;
        }

        public override void enterWeapon()
        {
        }

        public override void quitWeapon()
        {
        }

        public override void loop()
        {
        }

        public override void init()
        {
        }
    }
}
