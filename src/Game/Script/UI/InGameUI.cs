/*
 * Holds the in-game HUD. init builds each widget, and each widget's constructor finds its own
 * holder child under this panel's transform. switchMode then shows or hides groups of widgets for
 * each game mode. The widget properties stay null until init runs, so callers must wait for it
 * before using them.
 */
using gameScript.manager;

namespace Game.Script.UI
{
    public class InGameUI : UIPanel
    {
        public PlayerState playerState { get; private set; }
        public Crosshair crosshair { get; private set; }
        public Tip tip { get; private set; }
        public WeaponState weaponState { get; private set; }
        public SnipperUI snipperui { get; private set; }
        public GameState gameState { get; private set; }
        public Fps fps { get; private set; }
        public KillBoard killBoard { get; private set; }
        public KillTip killTip { get; private set; }

        public override void init()
        {
            playerState = new PlayerState(this);
            crosshair = new Crosshair(this);
            tip = new Tip(this);
            weaponState = new WeaponState(this);
            snipperui = new SnipperUI(this);
            gameState = new GameState(this);
            fps = new Fps(this);
            killBoard = new KillBoard(this);
            killTip = new KillTip(this);
        }

        public override void exit()
        {
        }

        /// <summary>
        /// Only the widgets named in a case change, and the others keep whatever state they had.
        /// The Dead case leaves every widget as it is.
        /// </summary>
        public void switchMode(GameUIMode gameUiMode)
        {
            switch (gameUiMode)
            {
                case GameUIMode.Race:
                    playerState.hide();
                    weaponState.hide();
                    killBoard.hide();
                    killTip.hide();
                    break;
                case GameUIMode.Fight:
                    playerState.open();
                    crosshair.open();
                    weaponState.open();
                    killBoard.open();
                    killTip.open();
                    // Entering a fight clears any leftover prompt text, while the Air case below
                    // puts up the jump prompt.
                    tip.clearTip();
                    break;
                case GameUIMode.Air:
                    playerState.hide();
                    crosshair.hide();
                    weaponState.hide();
                    killBoard.hide();
                    killTip.hide();
                    tip.setJumpTip();
                    break;
                case GameUIMode.Dead:

                    break;
            }
        }
    }
}
