/*
 * Weapon readout under the WeaponState holder: an energy bar with numbers, the weapon name and a
 * color-coded level label. updateWeapon takes a weapon and passes its name, level and ID on to the
 * narrower update methods.
 */
using DG.Tweening;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class WeaponState : SubUI
    {
        private readonly RectTransform weaponEnergyBar;
        private readonly Text weaponEnergyText;
        private RawImage weaponImage;
        private readonly Text weaponLevel;
        private readonly Text weaponName;

        public WeaponState(InGameUI inGameUi)
        {
            init(inGameUi);
            weaponEnergyBar = uiHolder.getChildByName("EnergyBar").getChildByName("front").GetComponent<RectTransform>();
            weaponName = uiHolder.getChildByName("name").GetComponent<Text>();
            weaponLevel = uiHolder.getChildByName("weaponLevel").GetComponent<Text>();
            weaponEnergyText = uiHolder.getChildByName("energyText").GetComponent<Text>();
            weaponImage = uiHolder.getChildByName("weaponImage").GetComponent<RawImage>();
        }

        protected override string getUIHolderPath()
        {
            return "WeaponState";
        }

        public void updateWeaponEnergy(float currentEnergy, float maxEnergy)
        {
            // Both values are clamped to 0..100 before dividing. For example, 30 of 120 becomes 30
            // of 100, and the bar tweens to scale 0.3 over 0.2 seconds.
            currentEnergy = Mathf.Clamp(currentEnergy, 0, 100);
            maxEnergy = Mathf.Clamp(maxEnergy, 0, 100);
            var energy = currentEnergy / maxEnergy;
            var currentScale = weaponEnergyBar.localScale;
            currentScale.x = energy;
            weaponEnergyBar.DOScale(currentScale, 0.2f);
            // Numbers are truncated, not rounded: 45.9 shows as 45, with the current value inside
            // a larger size tag.
            weaponEnergyText.text = "   <size=\"40\">" + (int) currentEnergy + "</size>/" + (int) maxEnergy;
        }

        public void updateWeaponState(string desName, int level)
        {
            weaponName.text = desName;
            weaponLevel.text = getLevelText(level);
        }

        private string getLevelText(int level)
        {
            // One color per level from 1 to 5, with level 1 using the first entry.
            var textColor = new[] {"#00FFA4", "#FFF100", "#00FFFD", "#B600FF", "#FF2300"};
            string color = null;
            // Levels above five reuse the last color, so level 8 is drawn like level 5.
            if (level > textColor.Length)
                color = textColor[textColor.Length - 1];
            else
                color = textColor[level - 1];

            // For level 2 this gives <color=#FFF100>LV2</color>.
            return "<color=" + color + ">LV" + level + "</color>";
        }

        public void updateWeapon(BaseWeapon weapon)
        {
            updateWeaponState(weapon.desName, weapon.level);
            updateWeaponImage(weapon.getID());
        }

        private void updateWeaponImage(string id)
        {
        }
    }
}
