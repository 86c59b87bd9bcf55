/*
 * Turns the player's keyboard and mouse input into weapon actions on each Unity frame while the
 * game is in progress. Update first refreshes the in-game weapon display with the current weapon.
 * It then forwards mouse buttons to that weapon through updateInput, and after that switches
 * weapons on Q, E and the scroll wheel or throws the held one on G. Because the display is
 * refreshed before any switch, it shows the newly selected weapon only from the next frame.
 */
using Game.Script.GameObject.Environmental;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using UnityEngine.UI;

namespace Asserts.scripts.gameScript.gameObject.player.component
{
    public class ComWeapon_Player : ComWeapon
    {
        public ComWeapon_Player()
        {
        }

        protected new Player player => (Player) host;

        public override void loop()
        {
            base.loop();
        }

        private void Update()
        {
            if (gameManager.isInGame())
            {
                gameManager.UiManager.getInGameUI().weaponState.updateWeapon(currentWeapon());
                updateInput();

                if (Input.GetKeyDown(KeyCode.Q))
                {
                    previousWeapon();
                }

                if (Input.GetKeyDown(KeyCode.E))
                {
                    nextWeapon();
                }
                
                if (Input.GetKeyDown(KeyCode.G))
                {
                    throwCurrentWeapon(false);
                }

                // Scrolling up selects the next weapon and scrolling down the previous one; the
                // axis has a single sign per frame, so at most one of these two checks applies.
                if (Input.GetAxis("Mouse ScrollWheel") > 0)
                {
                    nextWeapon();
                }

                if (Input.GetAxis("Mouse ScrollWheel") < 0)
                {
                    previousWeapon();
                }
            }
        }

        /// <summary>
        /// Forwards each button's down, up and held events to the current weapon, and does nothing
        /// when no weapon is held. On the frame a button is pressed, Unity reports both
        /// GetMouseButtonDown and GetMouseButton, so the weapon receives the Down call and then the
        /// In call in that order.
        /// </summary>
        public void updateInput()
        {
            if (currentWeapon() != null)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    currentWeapon().mouseLeftDown();
                }

                if (Input.GetMouseButtonUp(0))
                {
                    currentWeapon().mouseLeftUp();
                }

                if (Input.GetMouseButton(0))
                {
                    currentWeapon().mouseLeftIn();
                }


                if (Input.GetMouseButtonDown(1))
                {
                    currentWeapon().mouseRightDown();
                }

                if (Input.GetMouseButtonUp(1))
                {
                    currentWeapon().mouseRightUp();
                }

                if (Input.GetMouseButton(1))
                {
                    currentWeapon().mouseRightIn();
                }
            }
        }
    }
}
