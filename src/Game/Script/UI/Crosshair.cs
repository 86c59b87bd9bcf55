using DG.Tweening;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.UI
{
    /// <summary>
    /// Crosshair section that briefly enlarges its image as a hit or fire pulse.
    /// </summary>
    public class Crosshair : SubUI
    {
        private readonly RectTransform crosshair;

        public Crosshair(InGameUI inGameUi)
        {
            init(inGameUi);
            crosshair = uiHolder.getChildByName("image").GetComponent<RectTransform>();
        }

        protected override string getUIHolderPath()
        {
            return "Crosshair";
        }

        public void playCrosshair()
        {
            // Grows to 1.5 times size over 0.1 seconds.
            var tween = crosshair.DOScale(Vector3.one * 1.5f, 0.1f).SetEase(Ease.InCubic);

            // On completion the scale snaps back to normal size, even when this pulse started from
            // an earlier one's enlarged scale, so rapid fire does not leave it enlarged.
            tween.OnComplete(() => { crosshair.localScale = Vector3.one; });
        }
    }
}
