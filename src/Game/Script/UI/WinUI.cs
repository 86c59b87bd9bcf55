using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    /// <summary>
    /// Win screen showing the player's knockdown count, with a restart button.
    /// </summary>
    public class WinUI : UIPanel
    {
        private Button reStartButton;
        private Text status;

        public override void init()
        {
            reStartButton = transform.getChildByName("buttons").getChildByName("startButton").GetComponent<Button>();
            status = transform.getChildByName("status").GetComponent<Text>();

            // Read once when the screen opens.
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
