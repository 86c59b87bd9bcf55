/*
 * Drives the host model's Animator through named parameters and states: movement and jump blends,
 * shooting and jumping flags, and direct plays of attack states on the hand layers. init must find
 * host.model and its Animator first. Each setter is skipped while the Animator is not initialized.
 */
using Game.Script.Config;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.BaseComponents
{
    public class ComAnime : BaseEntityComponent
    {
        private Transform model;

        public Animator animator { get; private set; }

        public bool isShooting {
            // This getter reads the parameter without the isInitialized check that the setters
            // use.
            get => animator.GetBool("shoot");
        }

        public override void init()
        {
            base.init();
            model = host.model;
            this.checkNull(model);
            animator = model.GetComponent<Animator>();
            this.checkNull(animator);
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public void updateMovePose()
        {
            // movePose comes from ComMove, so callers set that value first, as Enemy.stand and
            // Enemy.runToTarget do.
            if (animator.isInitialized) animator.SetFloat("movePose", host.comMove.movePose);
        }

        public void updateJumpPose(float jumpPose)
        {
            if (animator.isInitialized) animator.SetFloat("jumpPose", jumpPose);
        }

        public void playCombatAttack(string name)
        {
            if (animator.isInitialized) animator.Play(name, animator.GetLayerIndex(AnimeLayer.HAND));
        }

        public void playShootAttack()
        {
            if (animator.isInitialized) animator.SetBool("shoot", true);
        }

        public void stopShootAttack()
        {
            if (animator.isInitialized) animator.SetBool("shoot", false);
        }

        public bool handIsIdle()
        {
            // The hands count as idle only when both the HAND and ONEHAND layers are in
            // GroundNormal. ComWeapon uses this to decide whether a weapon may be switched or
            // thrown.
            return animator.currentAnimeNameIs("GroundNormal", AnimeLayer.HAND) &&
                   animator.currentAnimeNameIs("GroundNormal", AnimeLayer.ONEHAND);
        }

        public void playOneShootAttack()
        {
            if (animator.isInitialized) animator.Play("shootOnce", animator.GetLayerIndex(AnimeLayer.ONEHAND));
        }

        public void playThrowAttackAnime()
        {
            if (animator.isInitialized) animator.Play("Attack1", animator.GetLayerIndex(AnimeLayer.HAND));
        }

        public void startJump()
        {
            if (animator.isInitialized) animator.SetBool("Jump", true);
        }

        public void stopJump()
        {
            if (animator.isInitialized) animator.SetBool("Jump", false);
        }
    }
}
