/*
 * Keeps the in-match status panel current and turns deaths into kill board messages. KillRecord
 * bundles the killer, the weapon used, the victim and the cause of death into one object. needLoop
 * returns true, so GameStatusManager.loop runs on every GameManager tick. During a match it pushes
 * either the enemy kill counts or the race distance to the UI, depending on the game mode.
 * recordKill chooses the kill board message from the death cause.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.UI;
using gameScript.manager;
using UnityEngine;
using RenteTec;

namespace Asserts.scripts.gameScript.manager
{
    public class KillRecord
    {
        public BaseEntity beKilled;
        public DeadType deadType;
        public BaseEntity killer;
        public Game.Script.GameObject.Weapon.BaseWeapon usedWeapon;
        
        public KillRecord(BaseEntity killer, Game.Script.GameObject.Weapon.BaseWeapon usedWeapon, BaseEntity beKilled, DeadType deadType)
        {
            this.killer = killer;
            this.usedWeapon = usedWeapon;
            this.beKilled = beKilled;
            this.deadType = deadType;
        }
    }

    public class GameStatusManager : BaseManager
    {
        public override void init()
        {
        }

        public override void loop()
        {
            // Nothing is pushed to the UI in any state other than in-game.
            if (gameManager.isInGame())
            {
                // A game mode other than NORMAL or RUNNING updates nothing.
                if (gameManager.gameMode == GameMode.NORMAL)
                {
                    // restEnemy and playerKilledEnemy are read again on every tick, so the panel
                    // follows EnemyManager's current counts.
                    UiManager.getInGameUI().gameState.updateKillState(EnemyManager.restEnemy, EnemyManager.playerKilledEnemy);
                }
                else if(gameManager.gameMode == GameMode.RUNNING)
                {
                    UiManager.getInGameUI().gameState.updateScore(RaceTrackManager.runDistance);
                }
            }
        }

        public override bool needLoop()
        {
            return true;
        }

        public override void reset()
        {
        }

        /// <summary>
        /// Combat and Gun deaths post a kill message. Drop and Stuck post a suicide message naming
        /// only the victim. Other causes record nothing, and nothing is recorded outside a match.
        /// </summary>
        public void recordKill(BaseEntity killer, BaseEntity beKilled, Game.Script.GameObject.Weapon.BaseWeapon weapon, DeadType deadType)
        {
            if (gameManager.isInGame())
            {
                KillBoard board = gameManager.UiManager.getInGameUI().killBoard;
                if (deadType == DeadType.Combat || deadType == DeadType.Gun)
                {
                    board.pushKillMsg(killer, beKilled, weapon, deadType);      
                    // Only a Player killer also gets the kill tip with the victim's showName;
                    // kills by other entities reach the board only.
                    if (killer is Player)
                    {
                        gameManager.UiManager.getInGameUI().killTip.setTip(beKilled.showName);
                    }
                }
                else if (deadType == DeadType.Drop || deadType == DeadType.Stuck)
                {
                    // The killer and weapon arguments are ignored for these causes.
                    board.pushSuicideMsg(beKilled);
                }
            }
        }
    }
}
