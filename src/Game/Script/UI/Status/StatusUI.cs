/*
 * End-of-match results panel. init finds its widgets, wires the restart button and takes the
 * player's status, then fills the headline and the record table; both branch on the game mode. In
 * normal mode the headline depends on how many enemies remain, and the table lists the best-ranked
 * entities. In running mode the headline reports the distance run and is moved down, and the rank
 * and table title are hidden.
 */
using System;
using gameScript.manager;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI.Status
{
    public class StatusUI : UIPanel
    {
        private Text resultText;
        private Transform recordTitle;
        private int showRecordCount = 10;
        private Text rank;
        private Asserts.scripts.gameScript.gameObject.baseComponent.ComStatus playerStatus;
        private Button mainMenuButton;
        private Button restartButton;
        private float recordLineSpacing;
        private Transform recordRoot;

        public override void init()
        {
            recordRoot = transform.getChildByName("records").transform;
            recordTitle = transform.getChildByName("title").transform;
            resultText = transform.getChildByName("resultText").GetComponent<Text>();
            rank = transform.getChildByName("rank").GetComponent<Text>();
            restartButton = transform.getChildByName("restartButton").GetComponent<Button>();
            restartButton.onClick.AddListener(restartButtonClick);

            // Must be set before initGameRecord, which reads the player's rank from it.
            playerStatus = gameManager.PlayerManager.player.comStatus;
            initResultText();
            initGameRecord();
        }

        private void initByGameMode()
        {
        }

        private void initGameRecord()
        {
            // Rows from an earlier fill are removed first. In running mode the table stays empty.
            recordRoot.removeAllChild();
            if (gameManager.gameMode == GameMode.NORMAL)
            {
                var allGroundEntity = gameManager.allGroundEntity;
                // Up to ten rows, or fewer when fewer entities exist.
                int showItemCount = Math.Min(showRecordCount, allGroundEntity.Count);
                // Sorts the game manager's list in place, ascending by rank, so rank 0 comes first
                // and the list stays reordered for anything else that reads it.
                allGroundEntity.Sort(( o1,  o2) => o1.comStatus.rank-o2.comStatus.rank);
                // Ranks are shown one-based: a stored rank of 0 appears as 1, matching the row
                // numbers below.
                rank.text = "排名" + (playerStatus.rank + 1);
                for (var i = 0; i < showItemCount; i++)
                {
                    var item = ResourceUtil.initPrefab(Path.UI_ITEM + "oneStatusRecord");
                    recordRoot.addChild(item.transform);
                    // Rows step down 35 units from y -3: -3, -38, -73 and so on.
                    item.transform.localPosition = new Vector3(0, -3 - i * 35, 0);
                    item.transform.localScale = Vector3.one;
                    var entity = allGroundEntity[i];
                    var nameText = item.transform.getChildByName("name").GetComponent<Text>();
                    var killCount = item.transform.getChildByName("killCount").GetComponent<Text>();
                    var liveTime = item.transform.getChildByName("liveTime").GetComponent<Text>();
                    var hitRate = item.transform.getChildByName("hitRate").GetComponent<Text>();
                    var rankText = item.transform.getChildByName("rank").GetComponent<Text>();
                    nameText.text = entity.showName;
                    killCount.text = entity.comStatus.killCount + string.Empty;
                    // Live time is shown with two decimals, so 12.345 becomes 12.35, followed by
                    // the seconds suffix.
                    liveTime.text = entity.comStatus.liveTime.ToString("F2") + "秒";
                    hitRate.text = entity.comStatus.hitRate;
                    rankText.text = i + 1 + string.Empty;
                }
            }
            else if (gameManager.gameMode == GameMode.RUNNING)
            {
                rank.text = string.Empty;
                recordTitle.gameObject.SetActive(false);
            }

        }

        private void restartButtonClick()
        {
            gameScript.manager.GameManager.instance.startGame();
        }


        public override void exit()
        {
        }

        private void initResultText()
        {
            if (gameManager.gameMode == GameMode.NORMAL)
            {
                // The headline is chosen by enemies left: 0 gives the win message, fewer than 10 a
                // near-miss message, and 10 or more an encouragement to practise.
                if (gameManager.EnemyManager.restEnemy == 0)
                {
                    resultText.text = "大吉大利，今晚吃鸡!";
                }
                else if (gameManager.EnemyManager.restEnemy < 10)
                {
                    resultText.text = "离吃鸡只有一步之遥！下把努力!";
                }
                else
                {
                    resultText.text = "加油练习!下一把一定吃鸡!";
                }
            }
            else if (gameManager.gameMode == GameMode.RUNNING)
            {
                resultText.text = "you has ran " + gameManager.RaceTrackManager.runDistance + " meters!";
                // Lowers the headline by 300 local units in running mode.
                resultText.getTransformPlus().localY -= 300;

            }
        }
    }
}
