/*
 * Losing-screen panel. init writes how many enemies the player knocked down into the status text
 * and wires the start button to start a new game through the game manager.
 */
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class LoseUI : UIPanel
    {
        private Button reStartButton;
        private Text status;

        public override void init()
        {
            reStartButton = transform.getChildByName("buttons").getChildByName("startButton").GetComponent<Button>();
            status = transform.getChildByName("status").GetComponent<Text>();

            // The count is read only here, so it stays fixed while the panel is open.
            status.text = "击倒敌人数:" + gameScript.manager.GameManager.instance.EnemyManager.playerKilledEnemy;
            reStartButton.onClick.AddListener(buttonClick);
        }


        public override void exit()
        {
        }

        private void buttonClick()
        {
            gameScript.manager.GameManager.instance.startGame();
        }
    }
}
