/*
 * Base for HUD widgets inside a panel. init stores the panel and finds the widget's holder by the
 * path the subclass returns, so subclasses must call it before looking up their own children.
 */
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.UI
{
    public abstract class SubUI
    {
        protected UIPanel parentUI;

        protected RectTransform uiHolder;
        protected abstract string getUIHolderPath();

        public void init(UIPanel parentUI)
        {
            this.parentUI = parentUI;
            uiHolder = parentUI.transform.getChildByName(getUIHolderPath()).GetComponent<RectTransform>();
        }

        public void hide()
        {
            uiHolder.gameObject.SetActive(false);
        }

        public void open()
        {
            uiHolder.gameObject.SetActive(true);
        }
    }
}
