/*
 * Health readout under the PlayerState holder. updateHP writes the numbers, scales the bar's front
 * image and moves a marker along the bar.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class PlayerState : SubUI
    {
        private readonly RectTransform hpBar;
        private readonly Text hpText;
        private readonly RectTransform point;

        public PlayerState(InGameUI inGameUi)
        {
            init(inGameUi);
            hpText = uiHolder.Find("HPValue").GetComponent<Text>();
            hpBar = uiHolder.Find("HPBar").Find("front").GetComponent<RectTransform>();
            point = uiHolder.Find("HPBar").Find("point").GetComponent<RectTransform>();
        }

        protected override string getUIHolderPath()
        {
            return "PlayerState";
        }

        public void updateHP(int currentHp, int maxHp)
        {
            hpText.text = "<size=\"60\">" + currentHp + "</size>/" + maxHp;
            // The float cast avoids integer division: 75 of 100 gives 0.75, not 0.
            var percent = (float) currentHp / maxHp;

            var currentScale = hpBar.localScale;
            currentScale.x = percent;
            hpBar.DOScale(currentScale, 0.2f);
            // The marker's x is the bar's local x plus its current scaled width. For example, at x
            // 10, scale 0.5 and width 200, the marker sits at 110.
            point.getTransformPlus().localX = hpBar.getLocalX() + hpBar.localScale.x * hpBar.rect.width;
        }
    }
}
