/*
 * Detects what the player is aiming at and handles picking it up. While work is set, loop casts
 * the camera's screen-center ray on each tick after a short warm-up. When that ray hits a ground
 * energy, ground weapon or car object whose BasePickUp reports inDistance, a prompt is shown
 * through the in-game tip UI; otherwise the tip is cleared and the hold bar reset. Holding F picks
 * the item up, either at once or after the hold bar fills, depending on the PickUpManager's
 * pickUpType. An item that refuses pickup shows its own can-not-pick text instead.
 */
using DefaultNamespace;
using Game.Script.Config;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Environmental;
using Game.Script.GameObject.Environmental.PickUp;
using Game.Script.GameObject.Environmental.PickUp.vehicle;
using Game.Script.Manager;
using UnityEngine;
using Tag = Game.Script.Config.Tag;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComPickUp_Player : ComPickUp_Base
    {
        public bool work;
        /// <summary>
        /// Ticks to wait after work is first set before detection starts. workTime2 is only ever
        /// incremented, so from the 6th tick on, detection runs on every tick.
        /// </summary>
        private readonly int workTime = 5;
        private int workTime2;


        public ComPickUp_Player()
        {
        }

        protected new Player player => (Player) host;

        private void detectWeapon()
        {
            Ray ray = player.comCamera.cameraForwardCenterRay;
            RaycastHit itemInfo;
            // Reach is 10 units. The Ignore Raycast layer is excluded and triggers are included so
            // that pickup trigger volumes register.
            if (Physics.Raycast(ray, out itemInfo, 10, Physics.DefaultRaycastLayers, QueryTriggerInteraction.Collide))
            {
                Vector3 hitPoint = itemInfo.point;
                if (itemInfo.transform.CompareTag(Tag.GROUND_ENERGY) || itemInfo.transform.CompareTag(Tag.GROUND_WEAPON) || itemInfo.transform.CompareTag(Tag.Car))
                {
                    // Tagged items out of inDistance range give no prompt, and the previous tip is
                    // cleared.
                    if (itemInfo.transform.gameObject.GetComponent<BasePickUp>().inDistance)
                    {
                        pickUpDeal(itemInfo);    
                    }
                    else
                    {
                        noPickUpDeal();
                    }
                }
                else
                {
                    noPickUpDeal();
                }

                // The debug line is drawn to the hit point only when the ray hits something.
                Debug.DrawLine(ray.origin, hitPoint, Color.blue);
            }
            else
            {
                noPickUpDeal();
            }
        }

        /// <summary>
        /// Runs on every detection tick that finds nothing pickable, so the tip and hold bar are
        /// reset continuously; the in-game check keeps these calls away from the UI outside a game.
        /// </summary>
        private void noPickUpDeal()
        {
            if (gameManager.isInGame())
            {
                gameManager.UiManager.getInGameUI().tip.clearTip();
                gameManager.UiManager.getInGameUI().tip.resetOpBar();
            }
        }

        protected override void pickUpDeal(RaycastHit info)
        {
            BasePickUp pickUpComponent = info.transform.GetComponent<BasePickUp>();
            var inGameUI = gameManager.UiManager.getInGameUI();
            if (pickUpComponent.canPickUp(host))
            {
                // Vehicles get the enter-vehicle prompt and guns and energy get the pick prompt;
                // any other BasePickUp subtype shows no prompt but can still be picked up with F.
                if (pickUpComponent is BaseVehiclePickUp)
                {
                    inGameUI.tip.setEnterVehicleTip(pickUpComponent.getCanPickDes(host));
                }
                else
                {
                    if (pickUpComponent is BaseGunPickUp || pickUpComponent is BaseEnergyPickUp)
                    {
                        inGameUI.tip.setPickTip(pickUpComponent.getCanPickDes(host));    
                    }
                }

                // GetKey is true on every frame F is held. Under WaitOpBar, the bar advances once
                // per detection tick and the pickup happens when updateOpBar reports completion;
                // releasing F while still aiming at the item does not reset the bar. Under
                // Instant, pickUpSth runs on each detection tick in which F is held and the item
                // is still hit.
                if (Input.GetKey(KeyCode.F))
                {
                    switch (gameManager.PickUpManager.pickUpType)
                    {
                        case PickUpType.WaitOpBar:
                        {
                            bool tipComplete = inGameUI.tip.updateOpBar();
                            if (tipComplete)
                            {
                                pickUpSth(info);
                            }

                            break;
                        }
                        case PickUpType.Instant:
                        {
                            pickUpSth(info);
                            break;
                        }
                    }
                }
            }
            else
            {
                if (gameManager.isInGame())
                {
                    inGameUI.tip.setTip(pickUpComponent.getCanNotPickDes(host));
                }
            }
        }

        /// <summary>
        /// Passes the host entity to the item's own bePickup, which decides what picking up does.
        /// </summary>
        private void pickUpSth(RaycastHit info)
        {
            UnityEngine.GameObject pickUpObject = info.transform.gameObject;
            BasePickUp pickUpComponent = pickUpObject.GetComponent<BasePickUp>();
            pickUpComponent.bePickup(host);
        }

        public override void init()
        {
            base.init();
        }

        public override void loop()
        {
            if (work)
            {
                workTime2++;
                if (workTime2 > workTime)
                {
                    detectWeapon();
                }
            }
        }

        public override bool needLoop()
        {
            return true;
        }
    }
}
