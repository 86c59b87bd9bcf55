/*
 * Prompt line and hold-to-act progress bar under the Tip holder. The set methods replace the
 * single text with fixed prompts. The bar is filled by repeated updateOpBar calls, reports
 * completion once, and then empties and hides itself through resetOpBar.
 */
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class Tip : SubUI
    {
        private readonly RectTransform opBar;
        private readonly RectTransform opBarParent;
        private readonly Text tip;

        public Tip(InGameUI inGameUi)
        {
            init(inGameUi);
            tip = uiHolder.getChildByName("text").GetComponent<Text>();
            opBarParent = uiHolder.getChildByName("OpBar").GetComponent<RectTransform>();
            opBar = opBarParent.transform.getChildByName("front").GetComponent<RectTransform>();
            // Resetting here makes the bar start empty and hidden.
            resetOpBar();
        }

        protected override string getUIHolderPath()
        {
            return "Tip";
        }

        public void setTip(string str)
        {
            tip.text = str;
        }

        public void setNoEnergyTip()
        {
            setTip("武器能量不足...");
        }


        public void clearTip()
        {
            setTip(string.Empty);
        }


        public void setEnterVehicleTip(string des)
        {
            setTip("按住F键进入" + des);
        }


        public void setPickTip(string des)
        {
            setTip("按住F键拾取" + des);
        }

        public void setJumpTip()
        {
            setTip("按F键跳伞...");
        }

        /// <summary>
        /// Meant to be called repeatedly while an action is held. Returns true only on the call
        /// that pushes the fill past 1, and shows the bar first if it was hidden.
        /// </summary>
        public bool updateOpBar()
        {
            if (!opBarParent.transform.gameObject.active)
            {
                opBarParent.transform.gameObject.SetActive(true);
            }

            var currentScale = opBar.transform.localScale;
            // Each call adds 0.02, so going from empty to full takes about fifty calls.
            currentScale.x += 0.02f;
            opBar.transform.localScale = currentScale;
            if (currentScale.x > 1)
            {
                // After the reset the fill is back at 0 and hidden, so a further call starts a new
                // fill.
                resetOpBar();
                return true;
            }

            return false;
        }

        public void resetOpBar()
        {
            var currentScale = opBar.transform.localScale;
            currentScale.x = 0;
            opBar.transform.localScale = currentScale;
            opBarParent.gameObject.SetActive(false);
        }
    }
}
