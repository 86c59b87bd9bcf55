/*
 * Abstract base for all weapons. A weapon is configured through its properties and then bound to
 * an entity with innerInit, which creates its EnergyHelper and calls the subclass init. innerLoop
 * does nothing until innerInit has run; after that it ticks the energy helper before the subclass
 * loop. The mouse handlers are empty hooks for subclasses to override.
 */
using Asserts.scripts.gameScript.gameObject;
using UnityEngine;

namespace Game.Script.GameObject.Weapon
{
    public abstract class BaseWeapon
    {
        protected EnergyHelper energyHelper;

        private bool hasInit;


        public string attackSoundName = "defaultSound";
        public BaseEntity host;
        public int level = 1;
        public Transform weaponModel;

        protected BaseWeapon()
        {
        }

        public int attack { get; set; }

        public string des { get; private set; }

        public string desName { get; set; }

        public string attackHitEffect { get; private set; }

        public float energyConsume { get; set; }

        public float energyHeal { get; set; }

        public string initHand { get; set; }

        public Vector3 initPosition { get; set; }

        public Vector3 initRotation { get; set; }

        public Vector3 initScale { get; set; }

        public float weight { get; set; }

        public abstract string getID();
        public abstract void fire();
        public abstract void quitWeapon();
        public abstract void enterWeapon();


        public virtual void mouseLeftDown()
        {
        }

        public virtual void mouseLeftUp()
        {
        }

        public virtual void mouseLeftIn()
        {
        }

        public virtual void mouseRightDown()
        {
        }

        public virtual void mouseRightIn()
        {
        }

        public virtual void mouseRightUp()
        {
        }

        public void innerLoop()
        {
            if (hasInit)
            {
                energyHelper.loop();
                loop();
            }
        }

        public void innerInit(BaseEntity baseEntity)
        {
            host = baseEntity;
            // energyConsume and energyHeal are read at this point, so they need to be set before
            // innerInit, as FireBurner does in its constructor.
            energyHelper = new EnergyHelper(energyConsume, energyHeal, host, this);
            init();
            hasInit = true;
        }

        public abstract void init();
        public abstract void loop();

        /// <summary>
        /// Caps the level at 10; for example, levelUp at level 10 goes to 11 and is set back to 10.
        /// </summary>
        public void levelUp()
        {
            level++;
            if (level > 10)
            {
                level = 10;
            }
        }
    }
}
