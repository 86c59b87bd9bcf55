/*
 * Simulates jumping and gravity on a CharacterController. jump sets an upward speed. Each loop
 * with gravity enabled adds gravity to that speed and moves the entity. Touching ground resets the
 * speed, re-enables jumping and tells the host the jump ended. The jump pose sent to the animator
 * is the speed as a fraction of jumpSpeed.
 */
using Game.Script.Config;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComJump : BaseEntityComponent
    {
        private CharacterController charaCom;

        public float aSpeed;
        public bool  canJump { get; set; }

        public bool  enableGravity;
        public float gravity;
        public float jumpSpeed;
        private int updateFrequency = 3;
        private int updateFrequency2 = 3;
        public float jumpPose {
            get {
                return aSpeed * 100 / jumpSpeed;
            }
        }

        public void jump()
        {
            // aSpeed is stored negated and the move uses -aSpeed, so a negative value means
            // rising. For example, jumpSpeed 50 and gravity 5 give -0.5, which reaches 0 (the
            // apex) after 10 loops, while jumpPose goes from -1 to 0.
            aSpeed = -jumpSpeed / 100F;
            canJump = false;
        }

        private void updateGravity()
        {
            aSpeed += gravity / 100;
            charaCom.Move(transform.TransformDirection(new Vector3(0, -aSpeed, 0)));
        }

        public bool inGround()
        {
            return charaCom.isGrounded;
        }

        public override void init()
        {
            base.init();
            charaCom = this.getComponentEx<CharacterController>();
            this.checkNull(charaCom);
            canJump = true;
        }

        public override void loop()
        {
            if (enableGravity)
            {
                updateGravity();
                if (charaCom.isGrounded)
                {
                    aSpeed = 0;
                    canJump = true;
                    host.stopJump();
                }
            }

            if (!host.isDead) host.comAnime.updateJumpPose(jumpPose);
        }

        public override bool needLoop()
        {
            return true;
        }
        
        public bool superJumpMode = false;
        /// <summary>
        /// Unity calls this for each collision during Move, so super jump mode re-enables jumping
        /// on any contact.
        /// </summary>
        private void OnControllerColliderHit(ControllerColliderHit hit)
        {
            if (superJumpMode)
            {
                canJump = true;
            }
        }
    }
}
