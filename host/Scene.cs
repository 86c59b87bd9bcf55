using Asserts.scripts.gameScript.manager;
using Game.Script.Manager;
using Game.Script.UI.Debug;
using gameScript.manager;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Unity's part: the scene's root objects that the scripts look up by name, with their inspector values.
    /// </summary>
    public static class Scene
    {
        public static void Build(bool running, bool test, bool console, int? seed)
        {
            Engine.Clear();
            if (seed.HasValue) Engine.Seed(seed.Value);

            var cameras = Child(Child(new GameObject("Environmental"), "UIshow"), "cameras");
            Child(cameras, "UICamera").AddComponent<Camera>();

            var debugUI = Child(new GameObject("UIRoot"), "DebugUI");
            debugUI.AddComponent<DebugUI>();
            Child(debugUI, "history");
            Child(debugUI, "input").AddComponent<InputField>();

            // The running round's track starts at (0, 500, 3); the battle round's player lands on the ruins.
            var testPoint = new GameObject("testInitPoint").transform;
            testPoint.position = running ? new Vector3(0, 501, 0) : new Vector3(0, 3, 0);

            var manager = new GameObject("GameManager");
            manager.AddComponent<UIManager>();
            manager.AddComponent<MapManager>();
            var enemyManager = manager.AddComponent<EnemyManager>();
            enemyManager.createEnemyCount = 10;
            enemyManager.createdSpeed = 30;
            var debugManager = manager.AddComponent<DebugManager>();
            debugManager.testMode = test;
            debugManager.canUseConsole = console;
            debugManager.testInitPoint = testPoint;
            manager.AddComponent<DifficultyManager>();
            manager.AddComponent<PickUpManager>().pickUpType = Game.Script.Manager.PickUpType.WaitOpBar;
            manager.AddComponent<GameStatusManager>();
            manager.AddComponent<DataManager>();
            manager.AddComponent<PlayerManager>();
            manager.AddComponent<PlaneManager>();
            manager.AddComponent<OptManager>();
            manager.AddComponent<DestructiveManager>();
            manager.AddComponent<RaceTrackManager>();
            manager.AddComponent<GameManager>().gameMode = running ? GameMode.RUNNING : GameMode.NORMAL;

            Engine.Step();
        }

        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }
    }
}
