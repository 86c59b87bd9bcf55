/*
 * Tracks one weapon's energy on a 0 to 100 scale. Each shot spends a fixed amount and restarts a
 * 60-call wait. From the 60th loop call after the last shot, energy refills on every call. loop
 * also pushes the current value to the in-game weapon UI when the host is a Player.
 */
using gameScript.manager;
using UnityEngine;

namespace Game.Script.GameObject.Weapon
{
    public class EnergyHelper
    {
        private readonly float energyConsume;
        private readonly float energyHeal;
        private readonly int healEnergyDelay = 60;
        private int healEnergyDelay2 = 0;

        private float currentEnergy = 100;
        private readonly float maxEnergy = 100;
        private readonly Asserts.scripts.gameScript.gameObject.BaseEntity host;
        private readonly BaseWeapon weapon;

        public EnergyHelper(float energyConsume, float energyHeal,
            Asserts.scripts.gameScript.gameObject.BaseEntity host,
            BaseWeapon baseWeapon)
        {
            this.energyConsume = energyConsume;
            this.energyHeal = energyHeal;
            this.host = host;
            weapon = baseWeapon;
        }

        public void consumeEnergy()
        {
            // In super energy mode a shot costs nothing and does not restart the refill wait.
            if (host.comWeapon.superEnergyMode) return;
            currentEnergy -= energyConsume;
            healEnergyDelay2 = healEnergyDelay;
        }

        public void loop()
        {
            healEnergyDelay2--;
            if (healEnergyDelay2 <= 0) healEnergy();
            if (GameManager.instance.isInGame() //在游戏中
                && host is global::UnityEngine.Player) //玩家
                GameManager.instance.UiManager.getInGameUI().weaponState.updateWeaponEnergy(currentEnergy, maxEnergy);
        }

        public void healEnergy()
        {
            // Each refill adds energyHeal plus a fifth of the weapon level, e.g. 0.15 + 10 / 5 =
            // 2.15 at level 10, and is capped at maxEnergy.
            currentEnergy += energyHeal + weapon.level / 5f;
            if (currentEnergy > maxEnergy) currentEnergy = maxEnergy;
        }

        public bool hasEnergy()
        {
            // Any positive amount allows a shot, so the last shot can go below zero, e.g. 2 - 3 =
            // -1, and refills must lift it above zero again.
            return currentEnergy > 0;
        }
    }
}
