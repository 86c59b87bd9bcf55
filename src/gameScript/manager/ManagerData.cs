/*
 * Declares the game mode and player state enums in gameScript.manager.
 */
using Asserts.scripts.gameScript.manager;

namespace gameScript.manager
{
    public enum GameMode
    {
        NORMAL, RUNNING
    }

    public enum PlayerState
    {
        NotCreated ,InAir ,InGround,HasDead 
    }
}
