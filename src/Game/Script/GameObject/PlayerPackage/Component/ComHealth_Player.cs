/*
 * Adds delayed regeneration to player health. Each loop counts ticks since the last damage; after
 * more than 300 quiet ticks, it heals 1 point every 61 ticks.
 */
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Weapon;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComHealth_Player : ComHealth_Base
    {
        private readonly int healDelay = 60;
        private readonly int startHealDelay = 300;
        private int healDelay2;
        private bool notBeAttack;
        private int startHealDelay2;

        public ComHealth_Player()
        {
        }

        protected new Player player => (Player) host;

        protected override void checkLowHP()
        {
            base.checkLowHP();
        }

        public override void damage(BaseWeapon currentWeapon)
        {
            base.damage(currentWeapon);
            // Only the start delay is reset here and healDelay2 keeps its count, so the first heal
            // after a new wait can come in fewer than 61 ticks.
            startHealDelay2 = 0;
        }

        public override void loop()
        {
            base.loop();
            startHealDelay2++;
            if (startHealDelay2 > startHealDelay)
            {
                healDelay2++;
                if (healDelay2 > healDelay)
                {
                    healDelay2 = 0;
                    heal(1);
                }
            }
        }
    }
}
