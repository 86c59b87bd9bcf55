/*
 * The player entity. init gives it a Pistol and enters the Player_InGround state, and its
 * overrides add camera, UI and sound reactions on top of BaseEntity behaviour for moving,
 * shooting, scoping, sniping, damage and death. Looping stops once health reports death, and death
 * ends the game through the GameManager.
 */
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.RenteTec.util;
using Game.Script.Config;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.PlayerPackage.PlayerState;
using Game.Script.GameObject.Weapon;
using Game.Script.GameObject.Weapon.OneShootGun;
using gameScript;
using gameScript.manager;
using UnityEngine;
using RenteTec.extension;

namespace UnityEngine {
    public class Player : BaseEntity {

        /// <summary>
        /// This is set in initComponents, so it stays null until that has run.
        /// </summary>
        public ComCamera_Player comCamera { get; private set; }
        /// <summary>
        /// Each accessor returns a base component cast to its player type, and the explicit cast
        /// throws InvalidCastException if another type is attached.
        /// </summary>
        public ComMove_Player comMove => (ComMove_Player) base.comMove;
        public ComAttack_Player comAttack => (ComAttack_Player) base.comAttack;
        public ComHealth_Player comHealth => (ComHealth_Player) base.comHealth;
        public ComPickUp_Player comPickUp => (ComPickUp_Player) base.comPickUp;
        public Asserts.scripts.gameScript.gameObject.player.component.ComWeapon_Player comWeapon => (Asserts.scripts.gameScript.gameObject.player.component.ComWeapon_Player) base.comWeapon;
        public Asserts.scripts.gameScript.gameObject.player.component.ComVehicle_Player comVehicle => (Asserts.scripts.gameScript.gameObject.player.component.ComVehicle_Player) base.comVehicle;

        public override void init() {
            base.init();
            comWeapon.addWeapon(new Pistol());
            showName = "玩家";
            comState.enterNewState(new Player_InGround());
        }

        protected override void initComponents() {
            base.initComponents();
            comCamera = findAndInitComponent<ComCamera_Player>();
        }

        public void move() {
            comMove.move();
            // While mirrorOpen is set, the camera keeps the CLOSE state that openMirror gave it;
            // otherwise moving restores NORMAL, just as running sets RUN.
            if (!mirrorOpen) {
                comCamera.state = CamState.NORMAL;
            }
            comAnime.updateMovePose();
        }

        public void run() {
            comMove.run();
            if (!mirrorOpen) {
                comCamera.state = CamState.RUN;
            }
            comAnime.updateMovePose();
        }
        
        public override void loop() {
            // A dead player skips the base loop entirely.
            if (!comHealth.isDead()) {
	            base.loop();
            }
        }
        public override bool needLoop() {
            return true;
        }
        public override void gunShootOnce(GunWeapon gunWeapon) {
            base.gunShootOnce(gunWeapon);
            comCamera.shake(gunWeapon.recoilForce);
            // The camera shakes on every shot, but the crosshair animation plays only while in
            // game.
            if (gameManager.isInGame()) {
                gameManager.UiManager.getInGameUI().crosshair.playCrosshair();
            }
        }
        
        public override void fireNoEnergyDeal() {
            gameManager.UiManager.getInGameUI().tip.setNoEnergyTip();
        }

        public override void playShootAnime(int type) {
            base.playShootAnime(type);
        }

        public override void stopShootAnime(int type) {
            base.stopShootAnime(type);
        }

        public override void openMirror() {
            // The base runs first and then the camera switches to CLOSE; closeMirror does the same
            // with NORMAL.
            base.openMirror();
            comCamera.state = CamState.CLOSE;
        }

        public override void closeMirror() {
            base.closeMirror();
            comCamera.state = CamState.NORMAL;
        }

        public override void dead(DeadType deadType, BaseWeapon weapon) {
            // base.dead runs before loseGame, so the entity's own death handling finishes before
            // the game is lost.
            base.dead(deadType,weapon);
            gameManager.loseGame();
        }

        public override void damage(BaseWeapon currentWeapon) {
            base.damage(currentWeapon);
            comSound.playSoundOnce("damage", 1f, false);
        }


        public override void quitSnipperMode() {
            base.quitSnipperMode();
            comCamera.quitSnipperMode();
            gameManager.UiManager.getInGameUI().snipperui.quitSniperMode();
        }

        /// <summary>
        /// Entering and leaving sniper mode update the base state, the camera and the sniper UI in
        /// the same order.
        /// </summary>
        public override void enterSnipperMode() {
            base.enterSnipperMode();
            comCamera.enterSnipperMode();
            gameManager.UiManager.getInGameUI().snipperui.enterSniperMode();
        }
        
        public override void OnTriggerEnter(Collider other) {
            base.OnTriggerEnter(other);
            // Touching a destructive object lets it react through its destruction component when
            // it has one, and in super-jump mode the touch re-enables jumping.
            if (other.transform.CompareTag(Tag.DESTRUCTIVE)) {
                var dest = other.transform.GetComponent<destruction>();
                if (dest) {
                    dest.hitPlayer();
                }
                if (comJump.superJumpMode)
                    comJump.canJump = true;
            }
           
        }

        private void OnTriggerStay(Collider other) {
            // The jump is re-enabled on every physics step while the contact lasts, so jumping
            // stays available throughout.
            if (other.transform.CompareTag(Tag.DESTRUCTIVE) && comJump.superJumpMode) {
                comJump.canJump = true;
            }
        }
    }
}
