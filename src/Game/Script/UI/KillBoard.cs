/*
 * Scrolling kill feed. Each message is put at the front of a list, and the whole feed is rebuilt
 * from prefabs, so only the newest four lines show, newest on top. pushKillMsg and pushSuicideMsg
 * build rich-text lines with size and color tags from entity names, weapon names and kill counts,
 * then hand them to pushMsg.
 */
using System;
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject;
using Game.Script.GameObject.Weapon;
using UnityEngine;
using UnityEngine.UI;
using RenteTec.extension;

namespace Game.Script.UI
{
    public class KillBoard : SubUI
    {
        /// <summary>
        /// Number of lines drawn. Older entries stay in msgs but are not shown.
        /// </summary>
        private readonly int maxMsgCount = 4;
        private readonly List<string> msgs = new List<string>();

        public KillBoard(InGameUI inGameUi)
        {
            init(inGameUi);
            uiHolder.removeAllChild();
        }

        protected override string getUIHolderPath()
        {
            return "killBoard";
        }

        public void pushMsg(string text)
        {
            msgs.Insert(0, text);

            showMsg();
        }

        private void showMsg()
        {
            var showMsgCount = Math.Min(maxMsgCount, msgs.Count);
            // Every existing line object is removed first, so each push redraws the feed from
            // scratch rather than shifting items.
            uiHolder.removeAllChild();
            for (var i = 0; i < showMsgCount; i++)
            {
                var item = ResourceUtil.initPrefab(Path.UI_ITEM + "statusText");
                uiHolder.addChild(item.transform);
                item.getComponentEx<Text>().text = msgs[i];
                // Rows step down 33 units: the newest at y 378, then 345, 312 and 279.
                item.transform.localPosition = new Vector3(791, 378 - i * 33, 0);
                item.transform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// One kill can push up to four lines, in this order.
        /// </summary>
        public void pushKillMsg(BaseEntity killer, BaseEntity beKilled, BaseWeapon weapon, DeadType deadType)
        {
            pushMsg(createKillText(killer, beKilled, weapon));
            // Kill counts are read as they stand when this is called. Because each push goes to
            // the front, the last line pushed ends up at the top. For example, a killer on 5 and a
            // victim on 4 yield, top to bottom, the shut-down line, the count-5 line, the
            // multi-kill line and the kill line.
            if (killer.comStatus.killCount >= 3)
                pushMsg(createMultiKillText(killer, killer.comStatus.killCount));
            if (killer.comStatus.killCount == 5)
                pushMsg(createKillDesText(killer, "无人可挡了!"));
            if (killer.comStatus.killCount == 7)
                pushMsg(createKillDesText(killer, "超越神了!"));

            // Fires when the victim had three or more kills, and the killer's name fills the other
            // slot of the message.
            if (beKilled.comStatus.killCount >= 3)
                pushMsg(createShotDownText(killer, beKilled.comStatus.killCount, beKilled));
        }

        public void pushSuicideMsg(BaseEntity obj)
        {
            pushMsg(createDeadText(obj));
        }

        private string createDeadText(BaseEntity obj)
        {
            var s = "<size='20'><color=#00ccccff>{0}</color><color=#ffa500ff>不小心摔死了</color></size>";
            return string.Format(s, obj.showName);
        }


        private string createShotDownText(BaseEntity killer, int killCount, BaseEntity beKilled)
        {
            // Placeholders: {0} is the victim, {1} the victim's kill count, {2} the killer.
            var s = "<size='20'>{0}的<color=#F33>{1}连杀</color>被{2}<color=#F33>终结了!</color></size>";
            return string.Format(s, beKilled.showName, killCount, killer.showName);
        }

        private string createKillDesText(BaseEntity killer, string des)
        {
            var s = "<size='20'>{0}已经<color=#F33>{1}</color></size>";
            return string.Format(s, killer.showName, des);
        }

        private string createMultiKillText(BaseEntity killer, int killCount)
        {
            var s = "<size='20'>{0}完成了一波<color=#F33>{1} 杀!</color></size>";
            return string.Format(s, killer.showName, killCount);
        }

        private string createKillText(BaseEntity killer, BaseEntity beKilled, BaseWeapon weapon)
        {
            var s = "<size='20'><color=#00ccccff>{0}</color>用<color=#F33>{1}</color>击倒了<color=#ffa500ff>{2}</color></size>";
            return string.Format(s, killer.showName, weapon.desName, beKilled.showName);
        }
    }
}
