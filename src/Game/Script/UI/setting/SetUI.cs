/*
 * Settings panel with a close button, a volume bar, a mouse-speed bar and a set of difficulty
 * toggles. init finds each control by name and then sets each one up. Their listeners write
 * straight to the audio listener, the data manager and the difficulty manager.
 */
using System.Collections.Generic;
using gameScript.manager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI.setting
{
    public class SetUI : UIPanel
    {
        private Button closeButton;
        private List<Toggle> toggles = new List<Toggle>();
        private Transform diffSet;
        private Scrollbar volumeBar;
        private Scrollbar mouseSpeedBar;

        public override void init()
        {
            closeButton = transform.getChildByName("closeButton").GetComponent<Button>();
            closeButton.onClick.AddListener(closeSetUI);

            volumeBar = transform.getChildByName("volumeBar").GetComponent<Scrollbar>();
            mouseSpeedBar = transform.getChildByName("mouseSpeedBar")
                .GetComponent<Scrollbar>();
            diffSet = transform.getChildByName("diffSet").transform;

            initVolumeBar();
            initCameraSpeed();
            initDifficultSet();
        }

        private void initCameraSpeed()
        {
            // The start value is set before the listener is added, so it does not reach the data
            // manager. Later moves map the bar's 0..1 range to a multiplier of 0.5..1.5; for
            // example, 0.25 gives 0.75.
            mouseSpeedBar.value = 0.5f;
            mouseSpeedBar.onValueChanged.AddListener(i => { gameManager.DataManager.camSpeedMulti = i + 0.5f; });
        }

        private void initDifficultSet()
        {
            // Each child of diffSet must carry a Toggle and a name that parses as an index into
            // allDifficults.
            for (int i = 0; i < diffSet.childCount; i++)
            {
                var toggle = diffSet.getChildAt(i).GetComponent<Toggle>();
                toggles.Add(toggle);
            }
            toggles.ForEach(toggle =>
            {
                // Only the toggle named 2 keeps its state, and the others are switched off before
                // their listeners are attached.
                if (toggle.name != "2") toggle.isOn = false;
                toggle.onValueChanged.AddListener(isOn =>
                {
                    // Switching one on picks its difficulty and turns the others off, which makes
                    // the group exclusive. Those off events do nothing here, because only isOn
                    // true acts.
                    if (isOn)
                    {
                        var difficultyManager = gameManager.DifficultyManager;
                        difficultyManager.globalDifficult = gameManager.DataManager.allDifficults[int.Parse(toggle.name)];
                        toggles.ForEach(i =>
                        {
                            if (i != toggle)
                            {
                                i.isOn = false;
                            }
                        });
                    }
                });
            });
        }

        private void initVolumeBar()
        {
            volumeBar.value = 1;
            // The bar value maps straight to the global volume and starts at full, 1.
            volumeBar.onValueChanged.AddListener(i => { AudioListener.volume = i; });
        }

        private void closeSetUI()
        {
            this.UiManager.InitStartUI();
        }

        public override void exit()
        {
        }
    }
}
