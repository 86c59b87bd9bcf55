/*
 * Tracks hit points and death. damage lowers HP from a weapon's stats, or kills at once when the
 * weapon is a BaseCombatWeapon. heal raises HP up to maxHP, and each loop updates lowHPState from
 * the current HP fraction.
 */
using System;
using Asserts.scripts.gameScript.gameObject;
using Game.Script.GameObject.Weapon;
using Game.Script.GameObject.Weapon.CombatWeapon;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComHealth_Base : BaseEntityComponent
    {
        private Action deadListener;
        public  bool   invincible;

        public bool lowHPState;
        public int  currentHP = 100;
        public float lowHPPercent = 1F;
        public int   maxHP = 100;

        public double HPPercent {
            get => (double) currentHP / maxHP;
        }

        protected virtual void checkLowHP()
        {
            // When HPPercent equals lowHPPercent the flag keeps its value. With the default
            // lowHPPercent of 1, any HP below full, such as 99 of 100, sets the flag.
            if (HPPercent > lowHPPercent) lowHPState = false;
            if (HPPercent < lowHPPercent) lowHPState = true;
        }

        public void initHP(int hp)
        {
            maxHP = hp;
            currentHP = maxHP;
        }

        public override void init()
        {
            base.init();
        }

        public override void loop()
        {
            checkLowHP();
        }

        public override bool needLoop()
        {
            return true;
        }

        public void heal(int hp)
        {
            currentHP += hp;
            currentHP = Math.Min(currentHP, maxHP);
        }

        public virtual void damage(BaseWeapon currentWeapon)
        {
            if (invincible) return;
            // An entity at zero HP takes no further damage, so dead is not called twice from here.
            if (currentHP <= 0) return;
            if (currentWeapon is BaseCombatWeapon)
                host.dead(DeadType.Combat, currentWeapon);
            else
            {
                // The loss is attack + 2*level - 2, so a level 1 weapon deals its plain attack;
                // for example, attack 10 at level 3 takes 14 HP.
                currentHP -= currentWeapon.attack + currentWeapon.level * 2 - 2;

                if (currentHP <= 0) host.dead(DeadType.Gun, currentWeapon);
            }

            if (currentHP <= 0 && deadListener != null) deadListener();
        }

        public bool isDead()
        {
            return currentHP <= 0;
        }

        public void zeroHP()
        {
            currentHP = 0;
        }
    }
}
