/*
 * Sniper aim overlay under the snipperUI holder, shown or hidden by switching its image object on
 * or off.
 */
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class SnipperUI : SubUI
    {
        private readonly RectTransform snipperAim;

        public SnipperUI(InGameUI inGameUi)
        {
            init(inGameUi);
            snipperAim = uiHolder.getChildByName("img").GetComponent<RectTransform>();
            // Starts hidden, so the overlay appears only after enterSniperMode.
            quitSniperMode();
        }


        protected override string getUIHolderPath()
        {
            return "snipperUI";
        }

        public void quitSniperMode()
        {
            snipperAim.gameObject.SetActive(false);
        }

        public void enterSniperMode()
        {
            snipperAim.gameObject.SetActive(true);
        }
    }
}
