/*
 * Debug tools. When canUseConsole is set, Tab shows or hides the debug console UI and focuses its
 * input on open. executeCommand runs the console's text commands, matched by prefix in a fixed
 * order. The spawning commands read a count after the first space, act only in game and place
 * objects at random offsets around the player. In the editor a gizmo sphere marks testInitPoint.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.GameObject;
using Game.Script.UI.Debug;
using gameScript.manager;
using UnityEngine;

namespace Game.Script.Manager
{
    /// <summary>
    ///     调试管理器
    /// </summary>
    public class DebugManager : BaseManager
    {
        public bool enemyStop;

        public Transform testInitPoint;
        public bool testMode;
        public bool quickDropMode;
        public bool canUseConsole;

        private DebugUI console;

        public override void init()
        {
            // Update toggles this console, so init must have run before the first Tab press.
            console = UiManager.debugUI;
            console.gameObject.SetActive(false);
        }

        public override void loop()
        {
        }

        private void Update()
        {
            if (canUseConsole && Input.GetKeyDown(KeyCode.Tab))
            {
                if (console.gameObject.activeSelf)
                    console.gameObject.SetActive(false);
                else
                {
                    console.gameObject.SetActive(true);
                    console.setInputFocus();
                }
            }
        }

        private void logEnemiesNearPlayer()
        {
            // Logs the number of enemies within 200 units of the player, the restEnemy count and
            // their ratio. With restEnemy at 0 the float division gives infinity or NaN rather
            // than throwing.
            if (gameManager.isInGame()&& gameManager.PlayerManager.playerState == PlayerState.InGround)
            {
                var count = gameManager.EnemyManager.enemys.FindAll(
                    i => Vector3.Distance(i.transform.position,
                             gameManager.PlayerManager.player.transform.position) < 200).Count;
                Debug.Log(count+" "+gameManager.EnemyManager.restEnemy+ " "+(float) count/gameManager.EnemyManager.restEnemy);
            }
        }

        public override bool needLoop()
        {
            return true;
        }

        private void OnDrawGizmos()
        {
            if (testInitPoint)
                Gizmos.DrawSphere(testInitPoint.position, 5f);
        }

        public override void reset()
        {
        }

        /// <summary>
        /// Returns true when a command is recognised and handled. A spawn command given outside the
        /// game falls through the later checks and returns false. dead and iv return true even
        /// outside the game, where they do nothing. In game, a count of zero or below spawns
        /// nothing but still returns true.
        /// </summary>
        public bool executeCommand(string str)
        {
            if (str.StartsWith("ce"))
            {
                // Example: "ce 3" splits into "ce" and "3" and spawns three normal enemies with 60
                // HP. Words after the count are ignored.
                var strings = str.Split(' ');
                // A missing or non-numeric count fails here, before the in-game check.
                if (strings.Length < 2 || !int.TryParse(strings[1], out var count)) return false;
                if (gameManager.isInGame())
                {
                    while (count-- > 0)
                    {
                        // The offset starts inside a 20-unit sphere and its y is then replaced by
                        // 2. Each spawn lands up to 20 units away horizontally and 2 units above
                        // the player's height.
                        var randomVector3 = Random.insideUnitSphere * 20f;
                        randomVector3.y = 2;
                        // Going through createGroundEnemy means each spawn also raises restEnemy.
                        gameManager.EnemyManager.createGroundEnemy(
                            gameManager.PlayerManager.player.transform.position + randomVector3,
                            DifficultyManager.Difficult.NORMAL, EnemyType.NORMAL, 60, true,
                            EnemyTarget.NORMAL, true);
                    }

                    return true;
                }
            }

            if (str.StartsWith("dead"))
            {
                if (gameManager.isInGame()) gameManager.PlayerManager.player.dead(DeadType.Stuck, null);
                return true;
            }

            if (str.StartsWith("iv"))
            {
                if (gameManager.isInGame()) gameManager.PlayerManager.player.comHealth.invincible = true;
                return true;
            }

            if (str.StartsWith("cb"))
            {
                var strings = str.Split(' ');
                if (strings.Length < 2 || !int.TryParse(strings[1], out var count)) return false;
                if (gameManager.isInGame())
                {
                    while (count-- > 0)
                    {
                        var randomVector3 = Random.insideUnitSphere * 20f;
                        randomVector3.y = 2;
                        // Same placement as ce, but it spawns bottle1 props that
                        // DestructiveManager keeps until its reset.
                        gameManager.DestructiveManager.createDestructive(
                            gameManager.PlayerManager.player.transform.position + randomVector3,
                            "bottle1");
                    }

                    return true;
                }
            }

            if (str.StartsWith("cw"))
            {
                var strings = str.Split(' ');
                if (strings.Length < 2 || !int.TryParse(strings[1], out var count)) return false;
                if (gameManager.isInGame())
                {
                    while (count-- > 0)
                    {
                        // cw and cm use a 10-unit spread instead of 20, with the watermelon and
                        // metalBarrel prefabs.
                        var randomVector3 = Random.insideUnitSphere * 10f;
                        randomVector3.y = 2;
                        gameManager.DestructiveManager.createDestructive(
                            gameManager.PlayerManager.player.transform.position + randomVector3,
                            "watermelon");
                    }

                    return true;
                }
            }

            if (str.StartsWith("cm"))
            {
                var strings = str.Split(' ');
                if (strings.Length < 2 || !int.TryParse(strings[1], out var count)) return false;
                if (gameManager.isInGame())
                {
                    while (count-- > 0)
                    {
                        var randomVector3 = Random.insideUnitSphere * 10f;
                        randomVector3.y = 2;
                        gameManager.DestructiveManager.createDestructive(
                            gameManager.PlayerManager.player.transform.position + randomVector3,
                            "metalBarrel");
                    }

                    return true;
                }
            }

            return false;
        }
    }
}
