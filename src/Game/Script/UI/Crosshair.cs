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

            // Rewinding on completion snaps the scale back to its start, so each pulse returns to
            // normal size instead of staying enlarged.
            tween.OnComplete(() => { tween.Rewind(); });
        }
    }
}
