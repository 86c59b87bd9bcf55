/*
 * Vehicle pickup that can always be taken. init tags it as a car and puts a trigger sphere, with
 * no Rigidbody, on the object itself. Taking it enters vehicle mode, clears the on-screen tip and
 * hands control of the BaseCar on this object to the picker.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using Game.Script.GameObject.Environmental.PickUp;
using gameScript.manager;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.PlayerPackage.PlayerState;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.Environmental.PickUp.vehicle
{
    public class BaseVehiclePickUp : BasePickUp {

        public override void init()
        {
            base.init();
            tag = Tag.Car;
            addCollider(0.5f,false,false);
            // addCollider also adds a BoxCollider, and it is removed here so that only the trigger
            // sphere remains.
            Destroy(this.getComponentEx<BoxCollider>());
        }

        public override void bePickup(BaseEntity host) {
            host.comVehicle.enterVehicle();
            GameManager.instance.UiManager.getInGameUI().tip.clearTip();
            this.getComponentEx<BaseCar>().startControl(host);
        }

        public override string getCanPickDes(BaseEntity host) {
            return "跑车";
        }

        public override string getCanNotPickDes(BaseEntity host) {
            return string.Empty;
        }

        public override bool canPickUp(BaseEntity host) {
            return true;
        }

    }
}
