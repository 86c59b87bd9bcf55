/*
 * An AI-driven entity built on BaseEntity. init sets its type, target and HP, optionally gives it
 * random weapons and a random name, derives its combat attributes from a difficulty, and puts it
 * in the prepare state. Movement goes through comNavigation, with poses pushed to the animator.
 * attack fires the current gun and decides hits by a random roll against attackAccuracy. dead
 * stops the body, removes its collider, switches to the dead state and updates the enemy manager.
 * The component properties recast the base ones, so those components must be of these subtypes.
 */
using System;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.gameObject.enemy.component;
using Asserts.scripts.gameScript.gameObject.enemy.enemyState;
using Asserts.scripts.gameScript.gameObject.player.component;
using Asserts.scripts.RenteTec.util;
using Game.Script.GameObject;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.EnemyPackage.Component;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.Weapon;
using Game.Script.Manager;
using Game.Script.Util;
using gameScript.manager;
using RenteTec.extension;

using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
using Tag = Game.Script.Config.Tag;


namespace UnityEngine
{
    public class Enemy : BaseEntity
    {
        public float attackAccuracy = 1F;
        public float attackDelay    = 15F;
        public float attackDelay2;
        public float attackMoveDelay = 100;
        public float attackMoveDelay2;

        public float attackRange = 50F;
        public string debugState;
        public float difficultValue;
        public Vector3 lastRunTarget = Vector3.zero;

        public float moveScale;

        public float               reactionSpeed;
        public float               reactionSpeed2;
        public int                 runLike;
        public int                 searchDelay = 20;
        public int                 searchDelay2;
        public float               searchPickUpRange;
        public BaseEntity target;
        public int                 waitTime = 200;
        public bool                work     = true;

        public Enemy() {}

        public EnemyTarget enemyTarget { get; private set; }
        public EnemyType enemyType { get; private set; }
        
        public gameScript.manager.DifficultyManager.Difficult Difficult { get; private set; }

        public ComState_Enemy comState {
            // This is a cast, not a conversion: a base state component of any other type makes it
            // throw InvalidCastException.
            get => (ComState_Enemy) base.comState;
        }

        public ComAI comAI { get; private set; }
        public ComNavigation comNavigation { get; private set; }


        public ComHealth_Enemy comHealth {
            get => (ComHealth_Enemy) base.comHealth;
        }

        public ComPickUp_Enemy comPickUp {
            get => (ComPickUp_Enemy) base.comPickUp;
        }

        public ComVehicle_Enemy comVehicle {
            get => (ComVehicle_Enemy) base.comVehicle;
        }

        public override void loop()
        {
            // Dead enemies skip the base loop, while debugState still follows the current state.
            if (!comHealth.isDead()) base.loop();
            if (comState.currentState != null) debugState = comState.currentState.ToString();
        }

        public override bool needLoop()
        {
            return true;
        }

        /// <summary>
        /// Enemies do nothing when firing finds no energy.
        /// </summary>
        public override void fireNoEnergyDeal() { }

        protected override void initComponents()
        {
            base.initComponents();
            // These two enemy-only components are looked up and initialized after the base ones.
            comAI = this.findAndInitComponent<ComAI>();
            comNavigation = this.findAndInitComponent<ComNavigation>();
        }

        private void initWeapon()
        {
            // Random.Range with ints is max-exclusive, so two or three weapons are drawn, with
            // repeats allowed. Each drawn entry is a new object of that entry's type, so every
            // enemy holds weapons of its own.
            BaseWeapon[] weapons = gameManager.DataManager.allEnemyUsedWeapon_raceMode;
            int count = Random.Range(2, 4);
            while (count-- > 0)
            {
                var index = Random.Range(0, weapons.Length);
                comWeapon.addWeapon((BaseWeapon) Activator.CreateInstance(weapons[index].GetType()));
            }
        }

        public void init(DifficultyManager.Difficult difficult, EnemyType type, int hp,
            bool autoInitWeapon, EnemyTarget enemyTarget, bool needName)
        {
            base.init();
            work = true;
            enemyType = type;
            this.enemyTarget = enemyTarget;
            // Guards neither navigate nor get stuck checks, so ComStuck never kills them for
            // standing still.
            if (type != EnemyType.GUARD)
            {
                comNavigation.startWork();
                comStuck.needCheckStuck = true;
            }

            comHealth.initHP(hp);
            if (autoInitWeapon)
                initWeapon();
            if (needName)
                showName = NameUtil.getRandomName();
            initAttritube(difficult);
            // The prepare state is entered last, once HP, weapons and attributes are set.
            comState.enterNewState(new Enemy_Prepare());
        }

        private void initAttritube(DifficultyManager.Difficult difficult)
        {
            Difficult = difficult;
            difficultValue = gameManager.DifficultyManager.transformDifficultValue(difficult);

            // Each attribute is linear in difficultValue. For example, at 0.5: runLike 75,
            // moveScale 1.2, searchPickUpRange 45, attackRange 55, attackDelay 32.5,
            // attackMoveDelay 60, attackAccuracy 0.35 and reactionSpeed 150.
            runLike = (int) (50 + 50 * difficultValue);
            moveScale = (float) (0.7 + 1 * difficultValue);
            searchPickUpRange = 30 + 30 * difficultValue;
            // Integer Random.Range excludes its maximum, so searchDelay falls between 15 and 24.
            searchDelay = 20 + Random.Range(-5,5);
            attackRange = 30 + 50 * difficultValue;
            attackDelay = 60 - 55 * difficultValue;
            attackMoveDelay = 80 - 40 * difficultValue;
            attackAccuracy = (float) (0.1 + 0.5 * difficultValue);
            reactionSpeed = 200 - 100 * difficultValue;
        }

        public override void dead(DeadType deadType, BaseWeapon weapon)
        {
            base.dead(deadType, weapon);
            stand();
            // Removes this entity's BoxCollider and prefixes its name with dead; for example,
            // Enemy becomes deadEnemy.
            Destroy(this.getComponentEx<BoxCollider>());
            name = "dead" + name;
            comState.enterNewState(new Enemy_Dead());
            // weapon is null for deaths without one, such as ComStuck's stuck death, hence the
            // null check before crediting the player.
            if (weapon != null && weapon.host.CompareTag(Tag.PLAYER)) gameManager.EnemyManager.playerKilledEnemy++;
            gameManager.EnemyManager.deadOneEnemy();
        }

        public void stand()
        {
            comMove.movePose = 0;
            comNavigation.stand();
            comAnime.updateMovePose();
            comAnime.stopShootAttack();
        }

        public void runToRandom(float scale = 1F)
        {
            var position = comAI.randomPosition(scale);
            runToTarget(position);
            // lastRunTarget keeps the random point chosen, since runToRandom does not return it.
            lastRunTarget = position;
        }

        public void runToTarget(Vector3 target)
        {
            // movePose 1 is set before updateMovePose so the animator gets the running pose; stand
            // does the same with 0.
            comMove.movePose = 1;
            comNavigation.setDestination(target);
            comAnime.updateMovePose();
        }

        public void runToPlayer()
        {
            runToTarget(gameManager.PlayerManager.player.transform.position);
        }

        public void attack()
        {
            // base.gunShootOnce fires the gun, but the random roll below alone decides the hit.
            // For example, attackAccuracy 0.35 hits on about 35% of calls.
            base.gunShootOnce(comWeapon.currentWeapon() as GunWeapon);
            if (Random.Range(0F, 1F) < attackAccuracy)
            {
                // target must already be set. It is damaged with the current weapon, and the hit
                // is counted in ComStatus.
                target.damage(comWeapon.currentWeapon());
                comStatus.recordShoot(true);
            }
            else
            {
                comStatus.recordShoot(false);
            }
        }

        public override void gunShootOnce(GunWeapon gunWeapon)
        {
            base.gunShootOnce(gunWeapon);
        }
    }
}
