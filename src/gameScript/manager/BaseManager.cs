/*
 * Common base for the game's managers. Each shortcut property reads the matching manager from
 * GameManager.instance on every access, so it follows whatever instance is current and cannot work
 * while that is null. Subclasses implement reset here and also override init, loop and needLoop.
 */
using Asserts.scripts.gameScript.manager;
using Game.Script.GameObject;
using Game.Script.Manager;
using RenteTec.inherit;

namespace gameScript.manager
{
    public abstract class BaseManager : BaseComponent
    {
        public UIManager UiManager => gameManager.UiManager;
        public EnemyManager EnemyManager => gameManager.EnemyManager;
        public MapManager MapManager => gameManager.MapManager;
        public GameStatusManager GameStatusManager => gameManager.GameStatusManager;
        public PlayerManager PlayerManager => gameManager.PlayerManager;
        public DebugManager DebugManager => gameManager.DebugManager;
        public DifficultyManager DifficultyManager => gameManager.DifficultyManager;
        public PickUpManager PickUpManager => gameManager.PickUpManager;
        public DataManager DataManager => gameManager.DataManager;
        public PlaneManager PlaneManager => gameManager.PlaneManager;
        public OptManager OptManager => gameManager.OptManager;
        public RaceTrackManager RaceTrackManager => gameManager.RaceTrackManager;

        public GameManager gameManager => GameManager.instance;

        public abstract void reset();
    }
}
