/*
 * Manages the weapons an entity carries, the current index into that list and the weapon model
 * shown in the hand. A switch quits the old weapon unless told not to, wraps the index, rebuilds
 * the hand model from the weapon's prefab and placement, then initializes and enters the new
 * weapon. Switching and throwing wait for idle hand animations unless ignoreAnime is set, and
 * throwing turns the weapon into a pickup launched forward. init needs the host model already
 * loaded, because it reads the show points from that model's CharacterModelData.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.manager;
using Game.Script.Util;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.Weapon
{
    public class ComWeapon : BaseEntityComponent
    {
        /// <summary>
        /// Only isFullWeapon reads this limit.
        /// </summary>
        private readonly int maxWeaponCount = 4;
        private readonly List<BaseWeapon> weapons = new List<BaseWeapon>();
        private int currentIndex;
        private Transform leftWeaponShowPoint;
        private Transform rightWeaponShowPoint;

        public bool superEnergyMode = false;

        public int weaponCount => weapons.Count;

        public override void init()
        {
            base.init();
            var characterModelData = host.comModel.model.GetComponent<CharacterModelData>();
            leftWeaponShowPoint = characterModelData.leftWeaponShowPoint;
            rightWeaponShowPoint = characterModelData.rightWeaponShowPoint;
            this.checkNull(leftWeaponShowPoint);
            this.checkNull(rightWeaponShowPoint);
        }

        public override void loop()
        {
            if (currentWeapon() != null) currentWeapon().innerLoop();
        }

        public override bool needLoop()
        {
            return true;
        }

        public void addWeapon(BaseWeapon weapon)
        {
            weapons.Add(weapon);
            // If the hands are busy, the weapon is still stored but stays unselected.
            switchWeapon(weapons.Count - 1);
        }

        private void removeWeapon(BaseWeapon weapon)
        {
            weapons.Remove(weapon);
        }

        public void switchWeapon(int index, bool quitBefore = true, bool ignoreAnime = false)
        {
            // Switching is skipped unless the hand animation is idle (or ignoreAnime is set) and at
            // least one weapon is held.
            if (canChangeWeapon() || ignoreAnime && hasAnyWeapon())
            {
                // Throwing passes false here: the thrown weapon has already left the list, so
                // currentWeapon would be a different one.
                if (quitBefore) currentWeapon().quitWeapon();
                currentIndex = index;
                clampIndex();
                changeWeaponModel();
                currentWeapon().innerInit(host);
                currentWeapon().enterWeapon();
            }
        }

        public void previousWeapon()
        {
            switchWeapon(currentIndex - 1);
        }

        public void nextWeapon()
        {
            switchWeapon(currentIndex + 1);
        }

        public void throwCurrentWeapon(bool ignoreAnime = false)
        {
            if (canThrowWeapon(ignoreAnime))
            {
                var pickUpManager = gameManager.PickUpManager;
                // A WeaponBean built from the weapon's ID is spawned as a pickup at the left show
                // point.
                Transform instance = pickUpManager.createPickUpAtPosition(
                    leftWeaponShowPoint.position,
                    new WeaponBean(1, currentWeapon().getID()));
                // Two units forward plus one up, scaled by 5, gives an impulse of (0,5,10) for an
                // entity facing world forward.
                var forward = host.transform.TransformDirection(Vector3.forward * 2);
                forward.y++;
                instance.GetComponent<Rigidbody>().AddForce(forward * 5, ForceMode.Impulse);
                removeWeapon(currentWeapon());
                // If the thrown weapon was last in the list, the index now equals the count and
                // wraps to 0.
                clampIndex();
                switchWeapon(currentIndex, false, ignoreAnime);
            }
        }

        private void changeWeaponModel()
        {
            clearModelInHand();
            var weapon = currentWeapon();
            // The prefab is looked up by the weapon's ID, and its placement under the chosen hand
            // comes from the weapon's init values.
            var weaponInstance = ResourceUtil.initPrefab(Path.WEAPON + weapon.getID()).transform;
            Transform showPoint = null;
            if (weapon.initHand == "left")
                showPoint = leftWeaponShowPoint;
            else if (weapon.initHand == "right")
                showPoint = rightWeaponShowPoint;
            else
                Debug.LogError("错误的武器手");

            showPoint.addChild(weaponInstance);
            weaponInstance.localPosition = weapon.initPosition;
            weaponInstance.localEulerAngles = weapon.initRotation;
            weaponInstance.localScale = weapon.initScale;
            weapon.weaponModel = weaponInstance;
            if (weapon is GunWeapon)
            {
                (weapon as GunWeapon).muzzlePoint = weapon.weaponModel.getChildByName("Muzzle");
            }
        }

        private void clearModelInHand()
        {
            leftWeaponShowPoint.removeAllChild(null);
            rightWeaponShowPoint.removeAllChild(null);
        }

        private void clampIndex()
        {
            // Wraps by one step only: with 3 weapons, index -1 becomes 2 and index 3 becomes 0.
            if (currentIndex < 0)
                currentIndex = weapons.Count - 1;
            else if (currentIndex > weapons.Count - 1) currentIndex = 0;
        }

        public bool hasAnyWeapon() {return weapons.Count>0;}

        public bool isFullWeapon()
        {
            return weapons.Count >= maxWeaponCount;
        }

        public bool canChangeWeapon()
        {
            return host.comAnime.handIsIdle() && weapons.Count >= 1;
        }

        public bool canThrowWeapon(bool ignoreAnime = false)
        {
            // At least two weapons are required, so throwing never leaves the entity empty-handed.
            if (ignoreAnime)
                return weapons.Count >= 2;
            return host.comAnime.handIsIdle() && weapons.Count >= 2;
        }

        public BaseWeapon currentWeapon()
        {
            // An empty list is logged and paused on before indexing.
            if (weapons.Count == 0) DebugUtil.logAndPause("no weapon");
            return weapons[currentIndex];
        }
    }
}
