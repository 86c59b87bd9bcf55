/*
 * Gates the enemy state machine so that the inherited loop runs only while the enemy is working,
 * the debug enemy-stop switch is off and the game is in progress.
 */
using Asserts.scripts.gameScript.gameObject.baseComponent;
using gameScript.manager;
using UnityEngine;
namespace Asserts.scripts.gameScript.gameObject.enemy.component {
    public class ComState_Enemy : ComState {
        protected Enemy enemy => (Enemy)host;

        public override void loop() {
            if (!enemy.work)
                return;
            if (gameManager.DebugManager.enemyStop)
                return;
            if (!gameManager.isInGame())
                return;
            base.loop();
        }
    }
}
