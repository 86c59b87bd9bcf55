/*
 * Debug console panel: text entered in the input field is executed by DebugManager and recorded
 * newest first. The history view is then rebuilt from scratch, showing at most seven entries, each
 * coloured by success.
 */
using System;
using System.Collections.Generic;
using Game.Script.Manager;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI.Debug {
    public class DebugUI : UIPanel {
        private int maxHistory = 7;
        private List<DebugRecord> records = new List<DebugRecord>();
        private Transform recordRoot;
        private InputField input;

        private DebugManager DebugManager => gameManager.DebugManager;

        public override void init() {
            this.recordRoot = this.transform.getChildByName("history");
            this.input = this.transform.getChildByName("input").GetComponent<InputField>();

            // Runs on every end-of-edit event of the field, executing whatever text the field
            // holds at that moment.
            this.input.onEndEdit.AddListener(str => {
                var result = this.gameManager.DebugManager.executeCommand(str);
                // Inserting at index 0 keeps the newest record first; records itself is never
                // trimmed, only the display is capped.
                this.records.Insert(0, new DebugRecord(str, result));
                this.updateHistory();
            });
        }

        private void updateHistory() {
            this.recordRoot.removeAllChild();

            int max = Math.Min(this.records.Count, maxHistory);
            for (int i = 0; i < max; i++) {
                var recordRes = ResourceUtil.initPrefab(Path.UI_ITEM + "debugRecord");
                this.recordRoot.addChild(recordRes.transform);

                // Rows step 18 units downward from y = 6: row 0 sits at 6 and row 6 at -102.
                recordRes.transform.localPosition = new Vector3(0, 6f - i * 18, 0);
                recordRes.transform.localScale = Vector3.one;
                var record = this.records[i];

                var code = recordRes.transform.getChildByName("code").GetComponent<Text>();
                var result = recordRes.transform.getChildByName("result").GetComponent<Text>();
                code.text = record.code;
                result.text = record.result ? "success" : "failed";

                result.color = record.result ? Color.green : Color.red;
            }
        }

        public override void exit() { }

        public void setInputFocus() {
            this.input.ActivateInputField();
        }
    }
}
