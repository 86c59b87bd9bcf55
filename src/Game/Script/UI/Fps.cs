/*
 * Frame-rate readout that averages over windows of unscaled time. updateFps must be called once
 * per frame, and it rewrites the label only when more than two seconds have built up.
 */
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class Fps : SubUI
    {
        private readonly Text fps;
        private int frameCount;
        private float pastTime;

        public Fps(InGameUI inGameUi)
        {
            init(inGameUi);
            fps = uiHolder.getChildByName("text").GetComponent<Text>();
        }

        protected override string getUIHolderPath()
        {
            return "Fps";
        }

        public void updateFps()
        {
            frameCount++;
            pastTime += Time.unscaledDeltaTime;
            // Example: 130 frames over 2.05 s shows fps:63 after the cast truncates 63.4, and both
            // counters then restart.
            if (pastTime > 2)
            {
                fps.text = "fps:" + (int) (frameCount / pastTime);
                pastTime = 0;
                frameCount = 0;
            }
        }
    }
}
