/*
 * Owns the UI root and a separate UI camera, and swaps panels loaded as prefabs under the root.
 * switchUI is the path that shows a panel: it optionally exits and clears current panels, then
 * instantiates the new prefab and records it as currentUI. It then initialises the panel's UIPanel
 * and parents it under the root. The debug console panel is found once at init and is kept through
 * clearing when the console is enabled.
 */
using Asserts.scripts.RenteTec.util;
using Game.Script.UI;
using Game.Script.UI.Debug;
using gameScript.manager;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.Manager {
    public class UIManager : BaseManager {
        public DebugUI? debugUI { get; private set; }
        private UnityEngine.GameObject? currentUI = null;

        private UnityEngine.GameObject? root = null;
        private Camera? uiCamera = null;

        public override void loop() { }

        public override void init() {
            // Both objects are looked up by fixed scene names, so init must run once the scene
            // holding them is loaded.
            root = UnityEngine.GameObject.Find("UIRoot");
            uiCamera = UnityEngine.GameObject.Find("Environmental/UIshow/cameras/UICamera").getComponentEx<Camera>();

            this.checkNull(root, "null check failed!");
            this.checkNull(uiCamera, "null check failed!");


            debugUI = root.transform.getChildByName("DebugUI").GetComponent<DebugUI>()!;
            debugUI.init();

            // The UI camera starts disabled; openUICamera turns it back on.
            closeUICamera();
        }


        public override bool needLoop() {
            return false;
        }

        public override void reset() {
            setInGameCursor();
        }

        public void setInGameCursor() {
            Asserts.scripts.RenteTec.util.CursorUtil.setFpsCursorMode();
        }

        public void openUICamera() {
            uiCamera.gameObject.SetActive(true);
        }

        public void closeUICamera() {
            uiCamera.gameObject.SetActive(false);
        }

        /// <summary>
        /// With clearOther false, the new panel is stacked over the existing ones and still
        /// replaces currentUI.
        /// </summary>
        public void switchUI(string name, bool clearOther = true) {
            if (clearOther) {
                if (currentUI) {
                    currentUI!.getComponentEx<UIPanel>().exit();
                }

                clearUI();
            }

            // loadUI also sets currentUI, so the exit call above runs on the previous panel before
            // this reassignment.
            var ui = loadUI(name).transform;
            ui.GetComponent<UIPanel>()!.init();

            root!.transform.addChild(ui);
            resetUIValue(ui);
        }

        public void clearUI() {
            if (DebugManager.canUseConsole) {
                // When the console is allowed, the DebugUI child is kept so its history survives
                // panel switches.
                root.transform.removeAllChild(i => i.name != "DebugUI");
            } else {
                root.transform.removeAllChild();
            }
        }

        private UnityEngine.GameObject loadUI(string name) {
            this.currentUI = ResourceUtil.initPrefab(Path.UI + name);
            return this.currentUI;
        }

        private void resetUIValue(Transform ui) {
            ui.localScale = Vector3.one;
            ui.localPosition = Vector3.zero;
        }

        /// <summary>
        /// Relies on currentUI being the in-game panel; any switchUI call since initGameUI, even a
        /// stacked one, changes what is returned. Outside a game it logs an error, pauses the
        /// editor through Debug.Break and returns null.
        /// </summary>
        public InGameUI getInGameUI() {
            if (gameManager.isInGame()) {
                return currentUI!.GetComponent<InGameUI>()!;
            } else {
                Debug.LogError("UI获取错误");
                Debug.Break();
                return null;
            }
        }

        public void initGameUI() {
            this.switchUI("InGameUI");
        }

        public void InitStartUI() {
            this.switchUI("startUI");
        }

        /// <summary>
        /// Win and lose both load the StatusUI prefab.
        /// </summary>
        public void initWinUI() {
            this.switchUI("StatusUI");
        }


        public void initLoseUI() {
            this.switchUI("StatusUI");
        }

        public void initSetUI() {
            this.switchUI("SetUI", false);
        }

        public void initIntroUI() {
            this.switchUI("IntroUI", false);
        }
    }
}
