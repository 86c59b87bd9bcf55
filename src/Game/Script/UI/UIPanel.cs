/*
 * Base for screen panels on Unity objects. Subclasses supply init and exit, and two shortcut
 * properties reach the game manager singleton and its UI manager.
 */
using gameScript.manager;
using Game.Script.Manager;
using UnityEngine;

namespace Game.Script.UI
{
    public abstract class UIPanel : MonoBehaviour
    {
        public abstract void init();

        public abstract void exit();

        public GameManager gameManager
        {
            get { return GameManager.instance; }
        }

        public UIManager UiManager
        {
            get { return gameManager.UiManager; }
        }
    }
}
