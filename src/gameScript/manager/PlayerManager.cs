/*
 * Creates, tracks and destroys the player in two forms: a ground Player, and a PlayerInAir placed
 * at the flying plane. playerState records which form exists. loop turns an F key press during
 * flight into an air player and keeps the in-game HP display in step with the ground player. reset
 * destroys both forms and returns the state to NotCreated.
 */
using Game.Script.GameObject.PlayerPackage;
using UnityEngine;
using RenteTec.extension;

namespace gameScript.manager {
    public class PlayerManager : BaseManager {
        public PlayerInAir? playerInAir { get; private set; }
        public Player? player { get; private set; }

        public PlayerState playerState { get; private set; }

        public Player createGroundPlayer(Vector3 position) {
            // Only one ground player may exist; a second call logs and pauses, then returns the
            // existing player.
            if (player == null) {
                // 切换UI
                if (gameManager.gameMode == GameMode.NORMAL) {
                    // In NORMAL mode this goes through getInGameUI, which returns null outside a
                    // game, so this path expects to run while in game.
                    gameManager.UiManager.getInGameUI().switchMode(Game.Script.UI.GameUIMode.Fight);
                }


                player = ResourceUtil.initPrefab(Path.ENTITY + "player").GetComponent<Player>();
                player.transform.position = position;
                player.init();
                playerState = PlayerState.InGround;
            } else {
                DebugUtil.logAndPause("the player has existed!");
            }

            return player;
        }

        public void createAirPlayer(Vector3 position, Quaternion planeRotation) {
            if (playerInAir == null) {
                playerState = PlayerState.InAir;
                var playerInAirDef = ResourceUtil.initPrefab(Path.ENTITY + "personInAir");
                // The prefab gets a PlayerInAir component added at runtime before it is fetched.
                playerInAirDef.addComponentEx<PlayerInAir>();
                playerInAir = playerInAirDef.GetComponent<PlayerInAir>();
                playerInAir.transform.position = position;
                playerInAir.transform.rotation = planeRotation;
                // After copying the plane's pose, the body is turned 90 degrees about the downward
                // axis and moved one unit down in its own local space.
                playerInAir.transform.Rotate(Vector3.down * 90);
                playerInAir.transform.Translate(Vector3.down);
            } else {
                DebugUtil.logAndPause("the playerAir has existed!");
            }
        }


        public override void init() {
            playerState = PlayerState.NotCreated;
        }

        public override void loop() {
            if (gameManager.isInGame()) {
                // 飞机中按鞋，开始跳跃
                if (Input.GetKeyDown(KeyCode.F) && PlaneManager.planeState == Game.Script.Manager.PlaneState.Flying
                                                && PlayerManager.playerState == PlayerState.NotCreated) {
                    // This runs only once per flight, because createAirPlayer sets the state to
                    // InAir and the NotCreated check then fails.
                    var planeTransform = PlaneManager.Plane!.transform;
                    PlayerManager.createAirPlayer(planeTransform.position, planeTransform.rotation);
                    PlaneManager.Plane!.closeCamera();

                    UiManager.setInGameCursor();
                }


                if (player) {
                    // The HP display is refreshed on every loop call while a ground player exists.
                    gameManager.UiManager.getInGameUI().playerState.updateHP(player!.comHealth.currentHP, player!.comHealth.maxHP);
                }
            }
        }

        public override bool needLoop() {
            return true;
        }

        public override void reset() {
            if (player) {
                Object.Destroy(player!.gameObject);
            }

            // Fields are nulled after Destroy so that later null checks and createGroundPlayer
            // treat the player as gone.
            player = null;


            if (playerInAir) {
                Object.Destroy(playerInAir!.gameObject);
            }

            playerInAir = null;

            playerState = PlayerState.NotCreated;
        }
    }
}
