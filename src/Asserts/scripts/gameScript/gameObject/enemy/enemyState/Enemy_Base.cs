/*
 * Base for enemy states: it exposes the GameManager singleton and casts the host to Enemy and
 * comState to ComState_Enemy, and each cast throws for any other type.
 */
using Asserts.scripts.gameScript.gameObject.enemy.component;
using gameScript.manager;
using UnityEngine;
using RenteTec.Component.StateMachine;

namespace Asserts.scripts.gameScript.gameObject.enemy.enemyState
{
    public abstract class Enemy_Base : AbstractState
    {
	    public GameManager gameManager => GameManager.instance;
	    public ComState_Enemy comState_Enemy => (ComState_Enemy) comState;
	    public Enemy enemy => (Enemy) host;
    }
}
