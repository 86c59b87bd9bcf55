/*
 * Short message under the KillTip holder naming the enemy the player knocked down. It starts
 * empty, and each setTip call schedules its own fade.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class KillTip : SubUI
    {
        private readonly Text tip;

        public KillTip(InGameUI inGameUi)
        {
            init(inGameUi);
            tip = uiHolder.getChildByName("text").GetComponent<Text>();
            tip.text = string.Empty;
        }

        public void setTip(string killName)
        {
            tip.text = string.Format("你击倒了{0}", killName);

            // After the delay the text fades to transparent over 3 seconds. On completion it is
            // set back to white and cleared, so the next message shows at full color.
            parentUI.delayRecall(3000, () =>
            {
                tip.DOColor(Color.clear, 3).OnComplete(() =>
                {
                    tip.color = Color.white;
                    tip.text = string.Empty;
                });
            });
        }

        protected override string getUIHolderPath()
        {
            return "KillTip";
        }
    }
}
