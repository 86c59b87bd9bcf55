/*
 * Main menu panel. init turns on the UI camera and a 3D display object found under the map root,
 * and exit turns both off again, so the two must run as a pair. Its three buttons start a game or
 * hand over to the settings or intro panels through the UI manager.
 */
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class StartUI : UIPanel
    {
        private Button aboutGame;
        private Button gameSetting;
        private Button startButton;
        private UnityEngine.Transform _3dUI;


        public override void init()
        {
            UiManager.openUICamera();
            // The UIshow object is looked up when init runs and kept, so exit can disable the same
            // object.
            _3dUI = gameScript.manager.GameManager.instance.MapManager.mapRoot.getChildByName("UIshow");
            _3dUI.gameObject.SetActive(true);
            startButton = transform.getChildByName("buttons1").getChildByName("startButton").GetComponent<Button>();
            aboutGame = transform.getChildByName("buttons1").getChildByName("aboutGame").GetComponent<Button>();
            gameSetting = transform.getChildByName("buttons1").getChildByName("gameSetting").GetComponent<Button>();

            startButton.onClick.AddListener(startButtonClick);
            aboutGame.onClick.AddListener(aboutGameClick);
            gameSetting.onClick.AddListener(gameSettingClick);
        }

        public override void exit()
        {
            _3dUI.gameObject.SetActive(false);
            UiManager.closeUICamera();
        }

        private void startButtonClick()
        {
            gameScript.manager.GameManager.instance.startGame();
        }

        private void gameSettingClick()
        {
            UiManager.initSetUI();
        }

        private void aboutGameClick()
        {
            UiManager.initIntroUI();
        }
    }
}
