/*
 * Central hub that finds, initializes and drives the manager components and tracks the match as
 * one of four string states. Start calls init, which registers each manager, opens the start menu
 * and, in test mode, starts a match at once through testStartGame. FixedUpdate calls loop, which
 * ticks every component whose needLoop is true and sets the cursor according to the state.
 * startGame resets all components, loads the map for the current mode, passes MapData to
 * IDependMapData managers and then creates the plane, enemies, player, race track and pickups.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.manager;
using Asserts.scripts.RenteTec.util;
using DefaultNamespace;
using Game.Script.Manager;
using Game.Script.UI;
using UnityEngine;
using RenteTec;
using RenteTec.inherit;

namespace gameScript.manager
{
    public class GameManager : BaseComponent
    {
        /// <summary>
        /// Set in init, so it refers to the most recently initialized GameManager.
        /// </summary>
        public static GameManager instance;

        /// <summary>
        /// State values are compared with state by string equality.
        /// </summary>
        private readonly string state_inGame = "state_inGame";
        private readonly string state_loseMenu = "state_loseMenu";
        private readonly string state_startMenu = "state_startMenu";
        private readonly string state_winMenu = "state_winMenu";

        public GameMode gameMode = GameMode.NORMAL;

        public string state { get; private set; }

        public Game.Script.Manager.UIManager UiManager { get; private set; }

        public EnemyManager EnemyManager { get; private set; }

        public MapManager MapManager { get; private set; }

        public GameStatusManager GameStatusManager { get; private set; }

        public PlayerManager PlayerManager { get; private set; }

        public Game.Script.Manager.DebugManager DebugManager { get; private set; }

        public DifficultyManager DifficultyManager { get; private set; }

        public PickUpManager PickUpManager { get; private set; }

        public Game.Script.Manager.DataManager DataManager { get; private set; }

        public Game.Script.Manager.PlaneManager PlaneManager { get; private set; }

        public OptManager OptManager { get; private set; }

        public DestructiveManager DestructiveManager { get; private set; }

        public RaceTrackManager RaceTrackManager { get; private set; }

        /// <summary>
        /// A new list is built on each read: the player if present, then the Enemy component of
        /// each enemy entry that still exists.
        /// </summary>
        public List<BaseEntity> allGroundEntity {
            get {
                List<BaseEntity> result = new List<BaseEntity>();
                if (PlayerManager.player) {
                    result.Add(PlayerManager.player);
                }
                EnemyManager.enemys.ForEach(i => {
                    if (i) {
                        result.Add(i.GetComponent<Enemy>());
                    }
                });
                return result;
            }
        }

        private void Start() { init(); }
        /// <summary>
        /// Test start: unlike startGame, it creates no plane, enemies or pickups, and NORMAL mode
        /// goes straight to the Fight UI.
        /// </summary>
        private void testStartGame()
        {
            resetData();
            state = state_inGame;
            UiManager.initGameUI();
            if (gameMode == GameMode.NORMAL)
            {
                MapManager.loadMap("map_ruins");
                // Runs after loadMap so that MapManager.mapData belongs to the map that was just
                // loaded.
                components.FindAll(i => i is IDependMapData).ForEach(i => {
                    ((IDependMapData)i).initMapData(MapManager.mapData);
                });
            }
            else
            {
                MapManager.loadMap("map_Run");
            }
            DifficultyManager.globalDifficult = DifficultyManager.Difficult.NORMAL;
            NameUtil.initNamePool(NameType.正常);
            PlayerManager.createGroundPlayer(DebugManager.testInitPoint.position);
            if (gameMode == GameMode.NORMAL)
            {
                UiManager.getInGameUI().switchMode(GameUIMode.Fight);
            }
            else if (gameMode == GameMode.RUNNING)
            {
                UiManager.getInGameUI().switchMode(GameUIMode.Race);
            }
            RaceTrackManager.startCreateMap(new Vector3(0, 500, 3));
        }

        /// <summary>
        /// Runs at the physics rate, so manager loops and the fps display follow the fixed timestep
        /// rather than the frame rate.
        /// </summary>
        private void FixedUpdate() {
            loop();
        }
        

        public override void init() {
            instance = this;
            UiManager = findAndInitComponent<Game.Script.Manager.UIManager>();
            MapManager = findAndInitComponent<MapManager>();
            EnemyManager = findAndInitComponent<EnemyManager>();
            DebugManager = findAndInitComponent<Game.Script.Manager.DebugManager>();
            DifficultyManager = findAndInitComponent<DifficultyManager>();
            PickUpManager = findAndInitComponent<PickUpManager>();
            GameStatusManager = findAndInitComponent<GameStatusManager>();
            DataManager = findAndInitComponent<Game.Script.Manager.DataManager>();
            PlayerManager = findAndInitComponent<PlayerManager>();
            PlaneManager = findAndInitComponent<Game.Script.Manager.PlaneManager>();
            OptManager = findAndInitComponent<OptManager>();
            DestructiveManager = findAndInitComponent<DestructiveManager>();
            RaceTrackManager = findAndInitComponent<RaceTrackManager>();
            GameUtil.removeEditorOnly();

            state = state_startMenu;
            UiManager.InitStartUI();
            // In test mode, the start menu is set up and then replaced at once by a test match.
            if (DebugManager.testMode)
            {
                testStartGame();
            }
        }

        /// <summary>
        /// Components are ticked in list order before the state check.
        /// </summary>
        public override void loop() {
            components.ForEach(i =>
            {
                if (i.needLoop())
                {
                    i.loop();
                }
            });
            // The fps readout and the FPS cursor apply only during a match; every menu state gets
            // the normal cursor.
            if (state == state_inGame)
            {
                UiManager.getInGameUI().fps.updateFps();
                CursorUtil.setFpsCursorMode();
            }
            else
            {
                CursorUtil.setNormalCursor();
            }
        }

        public override bool needLoop() { return true; }

        

        /// <summary>
        /// Managers are not reset here; the world stays until the next startGame calls resetData.
        /// </summary>
        public void winGame()
        {
            state = state_winMenu;
            UiManager.initWinUI();
            CursorUtil.setNormalCursor();
        }

        public void loseGame()
        {
            state = state_loseMenu;
            UiManager.initLoseUI();
            CursorUtil.setNormalCursor();
        }

        public bool isInGame() { return state == state_inGame; }
        
        /// <summary>
        /// Casts every component to BaseManager, so any entry of another type would throw here.
        /// </summary>
        private void resetData() { components.ForEach(i => { ((BaseManager)i).reset(); }); }

        public void startGame()
        {
            // In test mode, init has already started a match, so a menu start request is ignored.
            if (DebugManager.testMode) {
                return;
            }
            resetData();
            state = state_inGame;
            UiManager.initGameUI();
            if (gameMode == GameMode.NORMAL)
            {
                MapManager.loadMap("map_ruins");
                // Must follow loadMap and come before createAirPlane and startCreatePickUp, which
                // read the points, flags and lists that initMapData sets.
                components.FindAll(i => i is IDependMapData).ForEach(i =>
                {
                    ((IDependMapData)i).initMapData(MapManager.mapData);
                });
                PlaneManager.createAirPlane();
                EnemyManager.startCreateEnemy();
            }
            else
            {
                // RUNNING mode distributes no MapData and creates no plane or enemies.
                MapManager.loadMap("map_Run");
            }
            DifficultyManager.globalDifficult = DifficultyManager.Difficult.NORMAL;
            NameUtil.initNamePool(NameType.正常);
            if (gameMode == GameMode.NORMAL)
            {
                // NORMAL matches open in the Air UI mode, whereas testStartGame uses Fight.
                UiManager.getInGameUI().switchMode(GameUIMode.Air);
            }
            else if (gameMode == GameMode.RUNNING)
            {
                UiManager.getInGameUI().switchMode(GameUIMode.Race);
            }
            // In both modes, the player is created at the debug start point.
            PlayerManager.createGroundPlayer(DebugManager.testInitPoint.position);
            RaceTrackManager.startCreateMap(new Vector3(0, 500, 3));
            // Runs last; in RUNNING mode there is no initMapData call, so PickUpManager uses
            // whatever flags and lists it already held.
            PickUpManager.startCreatePickUp();
        }
    }
}
