/*
 * Panel with a close button. init finds the button among the panel's children and wires it, so a
 * click returns to the start panel through the UI manager.
 */
using Game.Script.UI;
using UnityEngine.UI;
using RenteTec.extension;

namespace DefaultNamespace
{
    public class IntroUI : UIPanel
    {
        private Button closeButton;

        public override void init()
        {
            closeButton = transform.getChildByName("closeButton").GetComponent<Button>();
            closeButton.onClick.AddListener(closeIntroUI);
        }

        public override void exit()
        {
        }

        private void closeIntroUI()
        {
            this.UiManager.InitStartUI();
        }
    }
}
