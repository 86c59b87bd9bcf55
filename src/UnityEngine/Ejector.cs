/*
 * Base for stream weapons such as FireBurner. init finds the model's ejectorEffect and collider
 * children, hides both, and keeps the particle emitter and the EjectorColliderHelper that tracks
 * entities inside the stream. Holding the left button grows currentRange and currentEnergy on each
 * held call and fires at a fixed interval. loop copies both values into the emitter and lets the
 * subclass resize the collider, and releasing the button tweens both back to 0.
 */
using Asserts.scripts.gameScript.gameObject;
using DG.Tweening;
using Game.Script.Config;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using RenteTec.extension;

namespace UnityEngine
{
    public abstract class Ejector : BaseWeapon
    {
        protected GameObject collider;
        protected float currentEnergy;
        protected float currentRange;
        protected GameObject effect;
        public EjectorColliderHelper ejectorColliderHelper;
        private EllipsoidParticleEmitter emitter;
        private int damageDetectIntevalCache;
        private Tween rangeTween, energyTween;
        public Transform muzzlePoint;

        /// <summary>
        /// Number of held calls between damage ticks; the counter must exceed it, so with 5, fire
        /// runs on every 6th mouseLeftIn call.
        /// </summary>
        public int damageDetectInteval = 5;
        public float maxEnergy = 1;
        public float maxRange = 30;
        
        public override void init()
        {
            effect = weaponModel.transform.getChildByName("ejectorEffect").gameObject;
            DebugUtil.checkNull(effect, "null check failed!");
            effect.SetActive(false);
            emitter = effect.getComponentEx<EllipsoidParticleEmitter>();
            collider = weaponModel.transform.getChildByName("collider").gameObject;
            DebugUtil.checkNull(collider, "null check failed!");
            // Only the renderer is turned off, so the collider volume is invisible but still
            // tracks entities through its helper.
            collider.getComponentEx<MeshRenderer>().enabled = false;
            ejectorColliderHelper = collider.getComponentEx<EjectorColliderHelper>();
            DebugUtil.checkNull(ejectorColliderHelper, "null check failed!");
        }
        
        public override void mouseLeftUp()
        {
            host.stopShootAnime(WeaponType.MACHINEGUN);
            // On release, range and energy fall to 0 over one second. The effect is hidden only
            // when the range tween finishes; a new press within that second stops both tweens.
            rangeTween = DOTween.To(() => currentRange, value => currentRange = value, 0, 1)
                .OnComplete(() => { effect.active = false; });
            energyTween = DOTween.To(() => currentEnergy, value => currentEnergy = value, 0, 1);
        }

        public override void mouseLeftDown()
        {
            rangeTween?.Kill();
            energyTween?.Kill();
        }

        public override void mouseLeftIn()
        {
            damageDetectIntevalCache++;
            if (damageDetectIntevalCache > damageDetectInteval)
            {
                damageDetectIntevalCache = 0;
                fire();
            }

            // Range grows by 0.5 per held call up to maxRange, and energy by 0.05 up to maxEnergy;
            // from 0 with the defaults, that takes 60 and 20 calls. After a partial release tween,
            // the last step can overshoot, for example taking range from 29.8 to 30.3.
            if (currentRange < maxRange)
            {
                currentRange += 0.5f;
            }

            if (currentEnergy < maxEnergy)
            {
                currentEnergy += 0.05f;
            }

            host.playShootAnime(WeaponType.MACHINEGUN);
            effect.active = true;
        }

        public override void loop()
        {
            emitter.localVelocity = new Vector3(0, 0, currentRange);
            emitter.maxEnergy = currentEnergy;
            updateColliderSize();
        }

        protected abstract void updateColliderSize();

        /// <summary>
        /// Damage happens only while energy remains: the host's ejectorShootOnce runs and then the
        /// helper consumes energy. Otherwise the host's no-energy handler runs instead.
        /// </summary>
        public override void fire()
        {
            if (energyHelper.hasEnergy())
            {
                host.ejectorShootOnce(this);
                energyHelper.consumeEnergy();
            }
            else
            {
                host.fireNoEnergyDeal();
            }
        }

        public override void enterWeapon()
        {
        }

        public override void quitWeapon()
        {
        }
    }
}
