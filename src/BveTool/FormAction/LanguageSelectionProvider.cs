/*
 * Drives language menu items. Each LanguageSettingItem pairs a menu item with a culture name and
 * gets a click handler. That handler checks only its item, switches the thread's culture and UI
 * culture, then calls the caller's refresh action so labels reload in the new language. Setting
 * CultureInfoText runs the matching handler directly, as if its item were clicked. Handlers are
 * stored on the items so ReleaseEvents can detach them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    /// <summary>
    /// 使用する言語を変更するMenuItemの要素です
    /// </summary>
    public class LanguageSettingItem
    {
        /// <summary>
        /// メニューバーのアイテム
        /// </summary>
        public ToolStripMenuItem Item;

        /// <summary>
        /// 切り替える対象の言語
        /// </summary>
        public String CultureInfoText;

        /// <summary>
        /// 言語を切り替えるデリゲート
        /// </summary>
        public EventHandler Handler;

        /// <summary>
        /// 使用する言語を変更するMenuItemを生成します
        /// </summary>
        /// <param name="cultureInfoText">切り替える対象の言語</param>
        /// <param name="item">メニューバーのアイテム</param>
        public LanguageSettingItem(String cultureInfoText, ToolStripMenuItem item)
        {
            this.Item = item;
            this.CultureInfoText = cultureInfoText;
        }
    }

    /// <summary>
    /// 使用する言語を変更するMenuItemに対応する処理です
    /// </summary>
    public class LanguageSelectionProvider : IActionProvider
    {
        /// <summary>
        /// 使用する言語を変更するMenuItemのリスト
        /// </summary>
        private List<LanguageSettingItem> languageSettingList;

        /// <summary>
        /// 使用する言語を変更します
        /// </summary>
        public String CultureInfoText
        {
            set
            {
                // Find returns the first item whose culture name equals value. With no match it
                // returns null and calling Handler throws, so the value must be one of the listed
                // names.
                languageSettingList
                    .Find(elem => elem.CultureInfoText == value)
                    .Handler(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ResourceのCultureInfo
        /// </summary>
        private CultureInfo resourceCulture;

        /// <summary>
        /// 使用する言語を変更するコントロールを制御するクラスを生成します
        /// </summary>
        /// <param name="languageSettingList">使用する言語を変更するMenuItemのリスト</param>
        /// <param name="resourceCulture">ResourceのCultureInfo</param>
        /// <param name="RefleshUI">UIのラベルなどを更新するデリゲート</param>
        public LanguageSelectionProvider(List<LanguageSettingItem> languageSettingList, CultureInfo resourceCulture, Action RefleshUI)
        {
            this.languageSettingList = languageSettingList;

            foreach (LanguageSettingItem item in languageSettingList)
            {
                item.Handler = (sender, e) =>
                    {
                        // 一度全てのメニューのチェックを外し
                        // クリックされたメニューにのみチェックを付ける
                        foreach (LanguageSettingItem i in languageSettingList)
                        {
                            // Items are compared by menu item reference, so only entries sharing
                            // the clicked menu item end up checked.
                            if (i.Item == item.Item) i.Item.Checked = true;
                            else i.Item.Checked = false;
                        }

                        // The culture is set before RefleshUI so resource lookups during the
                        // refresh use the new language.
                        setCulture(item.CultureInfoText);

                        // UIにある文字列を変更
                        RefleshUI();
                    };

                // Subscribing the stored Handler lets ReleaseEvents remove it by the same
                // reference.
                item.Item.Click += item.Handler;
            }
        }

        /// <summary>
        /// アプリケーションの使用する言語を設定します
        /// </summary>
        /// <param name="cultureText">言語のCultureInfo</param>
        private void setCulture(String cultureText)
        {
            // Both are set: CurrentCulture for number and date formatting, CurrentUICulture for
            // resource lookup. An unknown name makes the CultureInfo constructor throw.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureText);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureText);
            this.resourceCulture = new CultureInfo(cultureText);
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            foreach(LanguageSettingItem item in languageSettingList)
            {
                item.Item.Click -= item.Handler;
            }
        }
    }
}
