using System;
using System.Collections.Generic;
using System.Linq;
using Game.Script.GameObject.Weapon;
using Game.Script.Util;
using gameScript.manager;
using Asserts.scripts.gameScript.manager;
using UnityEngine;
using RenteTec.@extension;
using Random = UnityEngine.Random;
using DifficultyManager = gameScript.manager.DifficultyManager;
using Enemy = UnityEngine.Enemy;
using EnemyInAir = Game.Script.GameObject.EnemyPackage.EnemyInAir;

namespace Game.Script.Manager
{
    /// <summary>
    ///     地面敌人跳伞下落的点
    /// </summary>
    [Serializable]
    public class EnemyJumpPoint
    {
        /// <summary>
        /// Landing targets are picked at random inside a sphere of the given radius around this
        /// point, with count targets per point.
        /// </summary>
        public Transform point;
        public int radius;
        public int count;
    }

    /// <summary>
    ///     敌人阶段切换管理
    /// </summary>
    public class EnemyManager : BaseManager, IDependMapData
    {
        /// <summary>
        ///     创建敌人的速度
        ///     上线：100
        /// </summary>
        public int createdSpeed;

        /// <summary>
        /// Number of air enemies per round. reset copies it into createEnemyCountCache, which loop
        /// counts down, so a change takes effect at the next reset.
        /// </summary>
        public int createEnemyCount;
        private int createEnemyCountCache;

        /// <summary>
        /// Rises on each ground enemy spawned and falls on each death; the game is won when it
        /// reaches 0 after dropping is over and no enemy is left in the air.
        /// </summary>
        [HideInInspector] public int restEnemy; //当前还剩余的敌人数量

        /// <summary>
        /// reset never touches this, so names keep rising across rounds: enemy1, enemy2 and so on.
        /// </summary>
        private int enemyNameIndex = 1;
        [HideInInspector] 
        public int playerKilledEnemy;

        //在空中的敌人
        public List<Transform> airEnemys = new List<Transform>();

        public List<Transform> enemys = new List<Transform>();

        public List<EnemyJumpPoint> jumpPoints = new List<EnemyJumpPoint>();
        /// <summary>
        /// Landing targets for the coming drops. startCreateEnemy fills the list, each drop uses up
        /// one entry, and reset empties it.
        /// </summary>
        List<Vector3> enemyJumpPoints = new List<Vector3>();

        public EnemyManagerState state { get; private set; }

        public override void init()
        {
            state = EnemyManagerState.WaitCreat;
        }

        public void initMapData(MapData data)
        {
            jumpPoints = data.jumpPoints;
            createdSpeed = data.createdEnemySpeed;
            createEnemyCount = data.createEnemyCount;
        }

        public override bool needLoop()
        {
            return true;
        }

        public override void loop()
        {
            // Random.Range(0, 100) yields 0 to 99, so each call drops an enemy with a createdSpeed
            // percent chance. For example, 5 gives about one drop in 20 calls, and 100 drops on
            // every call.
            if (state == EnemyManagerState.InCreating &&
                PlaneManager.planeState == PlaneState.Flying &&
                Random.Range(0, 100) < createdSpeed
                && createEnemyCountCache > 0
            ) //按照随机概率创建敌人,直到创建敌人数量归0
            {
                // The count falls before the spawn, so the call that reaches 0 switches to
                // CreatOver and still drops the last enemy. A budget of 3 gives exactly 3 drops.
                createEnemyCountCache--;
                if (createEnemyCountCache == 0)
                {
                    Debug.Log("create enemy over");
                    achieveCreateEnemy();
                }

                var planeTransform = PlaneManager.Plane.transform;
                if (enemyJumpPoints.Count > 0)
                {
                    // Each target is removed once used, so no two drops share it. Once the list is
                    // empty, Vector3.zero is passed as the point.
                    var planeJumpPoint = enemyJumpPoints[Random.Range(0, enemyJumpPoints.Count)];
                    enemyJumpPoints.Remove(planeJumpPoint);
                    createAirEnemy(planeTransform.position, planeTransform.rotation, planeJumpPoint);
                }
                else
                {
                    createAirEnemy(planeTransform.position, planeTransform.rotation, Vector3.zero);
                }
            }
        }

        public override void reset()
        {
            enemys.ForEach(i =>
            {
                if (i != null) Destroy(i.gameObject);
            });
            airEnemys.ForEach(i =>
            {
                if (i != null) Destroy(i.gameObject);
            });
            enemys.Clear();
            airEnemys.Clear();
            restEnemy = 0;
            state = EnemyManagerState.WaitCreat;
            // reset is what loads the spawn budget, so it must run after initMapData for a new
            // map's count to apply.
            createEnemyCountCache = createEnemyCount;
            enemyJumpPoints.Clear();
            playerKilledEnemy = 0;
        }

        /// <summary>
        ///     在飞机底部创建敌人
        /// </summary>
        /// <param name="position"></param>
        /// <param name="planeRotation"></param>
        /// <param name="point"></param>
        public void createAirEnemy(Vector3 position, Quaternion planeRotation, Vector3 point)
        {
            // EnemyInAir is added at runtime and given this manager and its landing target before
            // it is placed.
            var targetGameObject = ResourceUtil.initPrefab(Path.ENTITY + "personInAir");
            targetGameObject.addComponentEx<EnemyInAir>();
            var inAir = targetGameObject.getComponentEx<EnemyInAir>();
            inAir.init(this, point);
            inAir.transform.position = position;
            inAir.transform.rotation = planeRotation;
            // Rotate and Translate act in local space by default. The enemy is turned -90 degrees
            // about its local y axis from the plane's heading, then moved 1 unit along its own
            // down axis.
            inAir.transform.Rotate(Vector3.down * 90);
            inAir.transform.Translate(Vector3.down);
            // Air enemies stay in this list after they are destroyed. Checks with Unity's truth
            // test treat destroyed entries as gone.
            airEnemys.Add(inAir.gameObject.transform);
        }

        /// <summary>
        ///     在地面创建敌人
        /// </summary>
        /// <param name="position"></param>
        public Enemy createGroundEnemy(Vector3 position,
            DifficultyManager.Difficult difficult = DifficultyManager.Difficult.NORMAL,
            EnemyType enemyType = EnemyType.NORMAL, int hp = 60, bool autoInitWeapon = true,
            EnemyTarget enemyTarget = EnemyTarget.NORMAL, bool needName = true)
        {
            // Every call adds one, including the spawns from DebugManager's ce command.
            restEnemy++;
            var targetGameObject = ResourceUtil.initPrefab(Path.ENTITY + "enemy");
            var targetEnemy = targetGameObject.GetComponent<Enemy>();
            targetEnemy.transform.position = position;
            targetEnemy.name = generateEnemyName();
            enemys.Add(targetEnemy.transform);
            targetEnemy.init(difficult, enemyType, hp, autoInitWeapon, enemyTarget, needName);
            return targetEnemy;
        }

        private string generateEnemyName()
        {
            return "enemy" + enemyNameIndex++;
        }

        /// <summary>
        ///     杀死一个敌人
        /// </summary>
        public void deadOneEnemy()
        {
            // Winning needs all four: no enemies left, dropping finished, none still in the air and
            // still in game; dying before dropping ends does not win.
            restEnemy--;
            // The <= 0 test still wins when the count has gone below zero. Exists(i => i) uses
            // Unity's truth test, so destroyed air enemies do not block the win.
            if (restEnemy <= 0 && state == EnemyManagerState.CreatOver && !airEnemys.Exists(i => i) && gameManager.isInGame())
            {
                gameManager.winGame();
            }
        }

        /// <summary>
        ///     完成了敌人的创建
        /// </summary>
        public void achieveCreateEnemy()
        {
            state = EnemyManagerState.CreatOver;
        }

        public void startCreateEnemy()
        {
            // The state switches to InCreating even when the jump points are rejected below.
            state = EnemyManagerState.InCreating;
            //相加所有点的敌人总和，不能超过总人数
            var sum = jumpPoints.ConvertAll(i => i.count).Sum(i => i);
            // Example: points with counts 3 and 2 under a budget of 10 queue 5 targets, and the
            // other 5 drops get Vector3.zero. A sum of 11 instead logs, pauses and queues none.
            if (sum > createEnemyCount)
                UnityEngine.DebugUtil.logAndPause("所有落点合计敌人数量大于生成玩家数量");
            else
            {
                jumpPoints.ForEach(i =>
                {
                    var count = i.count;
                    while (count-- > 0)
                    {
                        var randomVector3 = i.point.position + Random.insideUnitSphere * i.radius;
                        // Targets are appended, so a second call without reset adds to any left
                        // over.
                        enemyJumpPoints.Add(randomVector3);
                    }
                });
            }
        }
    }
}
