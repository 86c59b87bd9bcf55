/*
 * Abstract base for the player's state-machine states. It gives subclasses typed shortcuts: the
 * GameManager singleton, the state component cast to ComState_Player and the host cast to Player;
 * a host of any other type makes the explicit casts throw.
 */
using Asserts.scripts.gameScript.gameObject.enemy.component;
using gameScript.manager;
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
    public abstract class Player_Base : AbstractState
    {
        public GameManager gameManager => GameManager.instance;

        public ComState_Player comState_Player => (ComState_Player) comState;
        public Player player => (Player) host;
    }
}
