/*
 * Base for game characters: it gathers the per-entity behaviour components, starts them in a fixed
 * order and forwards gameplay actions such as shooting, jumping, animation, damage and death to
 * them. init caches the game manager, loads the model through ComModel, then resolves the
 * remaining components; only after that does the physics-step loop run. A shot chains sound,
 * attack, effects and statistics around the attack's raycast result, and death fans out to
 * ragdoll, health, weapon and kill recording.
 */
using Asserts.scripts.gameScript.gameObject.baseComponent;
using Asserts.scripts.RenteTec.util;
using Game.Script.Config;
using Game.Script.GameObject;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Weapon;
using Game.Script.GameObject.PlayerPackage.Component;
using UnityEngine;
using RenteTec.inherit;

namespace Asserts.scripts.gameScript.gameObject
{
    public abstract class BaseEntity : BaseComponent
    {
        protected global::gameScript.manager.GameManager gameManager;
        public ComState comState { get; private set; }
        public ComMove comMove { get; private set; }
        public ComAnime comAnime { get; private set; }
        public ComWeapon comWeapon { get; private set; }
        public ComJump comJump { get; private set; }
        public ComAttack comAttack { get; private set; }
        public ComEffect comEffect { get; private set; }
        public ComSound comSound { get; private set; }
        public ComHealth_Base comHealth { get; private set; }
        public ComRagDoll comRagdoll { get; private set; }
        public ComPickUp_Base comPickUp { get; private set; }
        public ComStatus comStatus { get; private set; }
        public ComBuff comBuff { get; private set; }
        public ComOptimization comOpt { get; private set; }
        public ComModel comModel { get; private set; }
        public ComVehicle comVehicle { get; private set; }
        public ComStuck comStuck { get; private set; }

        /// <summary>
        /// Reads through comModel, so it is only valid once init has loaded the model.
        /// </summary>
        public Transform model
        {
            get { return comModel.model; }
        }

        public string showName
        {
            get; protected set;
        }

        public bool isDead
        {
            get { return comHealth.isDead(); }
        }

        protected bool mirrorOpen;
        /// <summary>
        /// Guards FixedUpdate so loop never runs before the components are assigned.
        /// </summary>
        private bool hasInit;

        public abstract void fireNoEnergyDeal();

        /// <summary>
        /// The model is loaded before initComponents resolves the rest; gameManager is cached here
        /// for dead and setInGround.
        /// </summary>
        public override void init()
        {
            gameManager = global::gameScript.manager.GameManager.instance;
            loadModel();
            initComponents();
        }
        
        private void loadModel()
        {
            comModel = findAndInitComponent<ComModel>();
            comModel.loadModel();
        }

        private void FixedUpdate()
        {
            if (hasInit)
                loop();
        }

        /// <summary>
        /// An override must call this base version, or hasInit stays false and FixedUpdate never
        /// calls loop.
        /// </summary>
        protected virtual void initComponents()
        {
            comMove = findAndInitComponent<ComMove>();
            comAnime = findAndInitComponent<ComAnime>();
            comWeapon = findAndInitComponent<ComWeapon>();
            comJump = findAndInitComponent<ComJump>();
            comAttack = findAndInitComponent<ComAttack>();
            comEffect = findAndInitComponent<ComEffect>();
            comHealth = findAndInitComponent<ComHealth_Base>();
            comSound = findAndInitComponent<ComSound>();
            comState = findAndInitComponent<ComState>();
            comRagdoll = findAndInitComponent<ComRagDoll>();
            comPickUp = findAndInitComponent<ComPickUp_Base>();
            comStatus = findAndInitComponent<ComStatus>();
            comBuff = findAndInitComponent<ComBuff>();
            comOpt = findAndInitComponent<ComOptimization>();
            comVehicle = findAndInitComponent<ComVehicle>();
            comStuck = findAndInitComponent<ComStuck>();

            hasInit = true;
        }

        public override void loop()
        {
            loopComponents();
        }
        
        public virtual void ejectorShootOnce(Ejector ejector)
        {
            comSound.playSoundOnce(ejector.attackSoundName, 1, false);
            comAttack.ejectorAttackOnce(ejector);
        }
        
        /// <summary>
        /// The attack must run before the trail and hit particle because both use its
        /// RayCastResult; on a miss the trail still flies to the ray's far end, and recordShoot
        /// logs whether the shot hit.
        /// </summary>
        public virtual void gunShootOnce(GunWeapon gunWeapon)
        {
            comEffect.createAutoDestroyParticle(gunWeapon.muzzlePoint.position, "fire 20", 500);
            comSound.playSoundOnce(gunWeapon.attackSoundName, 1, true);
            RayCastResult raycastResult = comAttack.gunAttackOnce(gunWeapon);
            comEffect.createAutoDestroyTrail(gunWeapon.muzzlePoint.position, gunWeapon.trailEffectName, raycastResult.endPoint, gunWeapon.trailFlySpeed);
            comEffect.createHitParticle(raycastResult);
            comStatus.recordShoot(raycastResult.hit);
        }
        
        /// <summary>
        /// A deadZone trigger kills the entity as DeadType.Drop with no weapon, which takes the
        /// branch in dead that does not dereference weapon.
        /// </summary>
        public virtual void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.CompareTag(Tag.DEADZONE))
            {
                dead(DeadType.Drop, null);
            }
        }

        /// <summary>
        /// Machine guns and one-shot weapons play different clips; any other weapon type plays
        /// nothing.
        /// </summary>
        public virtual void playShootAnime(int type)
        {
            if (type == WeaponType.MACHINEGUN)
            {
                comAnime.playShootAttack();
            }
            else if(type == WeaponType.ONESHOT)
            {
                comAnime.playOneShootAttack();
            }
        }

        public virtual void stopShootAnime(int type)
        {
            if (type == WeaponType.MACHINEGUN)
            {
                comAnime.stopShootAttack();
            }
        }

        public void playCombatAttackAnime(string attackAnimeName)
        {
            // An attack requested while the hand is busy is dropped, not queued.
            if (comAnime.handIsIdle())
            {
                comAnime.playCombatAttack(attackAnimeName);
            }
        }
        
        public virtual void openMirror()
        {
            mirrorOpen = true;
        }

        public virtual void closeMirror()
        {
            mirrorOpen = false;
        }

        public virtual void quitSnipperMode()
        {
        }

        public virtual void enterSnipperMode()
        {
        }

        public virtual void damage(BaseWeapon currentWeapon)
        {
            comHealth.damage(currentWeapon);
        }

        /// <summary>
        /// Gun and Combat deaths credit the killer through weapon.host, so weapon must not be null
        /// for them; Drop and Stuck deaths go to the game status manager with no killer, and any
        /// other DeadType records no kill. Live time and rank are recorded in every case.
        /// </summary>
        public virtual void dead(DeadType deadType, BaseWeapon weapon)
        {
            comRagdoll.initRagDoll(0, 0.1f, 0);
            comHealth.zeroHP();
            comWeapon.throwCurrentWeapon(true);
            if (deadType == DeadType.Gun || deadType == DeadType.Combat)
            {
                weapon.host.comStatus.recordKill(weapon.host, this, weapon, deadType);
            }
            else if (deadType == DeadType.Drop || deadType == DeadType.Stuck)
            {
                gameManager.GameStatusManager.recordKill(null, this, weapon, deadType);
            }
            comStatus.recordLiveTime();
            comStatus.recordRank();
        }

        /// <summary>
        /// Snaps the entity onto terrain found within 1000 units below. If the first collider below
        /// is not tagged Terrain, the entity is counted as a dead enemy and destroyed; if nothing
        /// is hit, it stays put. No trigger option is passed, so whether triggers count follows the
        /// project's physics query setting.
        /// </summary>
        protected void setInGround()
        {
            RaycastHit info;
            bool ray = Physics.Raycast(transform.position, Vector3.down, out info, 1000, Physics.DefaultRaycastLayers);
            if (ray)
            {
                if (info.collider.gameObject.CompareTag(Tag.TERRAIN))
                {
                    Debug.DrawLine(transform.position,info.point,Color.cyan,10);
                    transform.position = info.point;
                }
                else
                {
                    gameManager.EnemyManager.deadOneEnemy();
                    Destroy(gameObject);
                }
            }
        }

        /// <summary>
        /// Starts the physics jump and the jump animation together; stopJump only ends the
        /// animation.
        /// </summary>
        public void jump()
        {
            comJump.jump();
            comAnime.startJump();
        }

        public void stopJump()
        {
            comAnime.stopJump();
        }
        
        /// <summary>
        /// Editor-only marker: a sphere of radius 5 at the entity's position.
        /// </summary>
        void OnDrawGizmos()
        {
            Gizmos.DrawSphere(transform.position, 5);
        }
    }
}
