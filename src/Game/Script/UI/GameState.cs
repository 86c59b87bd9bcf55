/*
 * One text label under the GameState holder is shared by two readouts: the kill counts of a fight
 * and the distance of a run.
 */
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class GameState : SubUI
    {
        private readonly Text text;

        public GameState(InGameUI inGameUi)
        {
            init(inGameUi);
            text = uiHolder.getChildByName("text").GetComponent<Text>();
        }

        protected override string getUIHolderPath()
        {
            return "GameState";
        }

        public void updateKillState(int restEnemy, int playerKilled)
        {
            text.text = "存活人数:" + restEnemy + "    击倒人数:" + playerKilled;
        }

        public void updateScore(float distance)
        {
            // Forces white, since both readouts share this label. The distance is truncated, so
            // 123.9 shows as ran:123m.
            text.color = Color.white;
            text.text = "ran:" + (int) distance + "m";
        }
    }
}
