/*
 * Adds a skin-switching submenu with one item per loaded skin, each carrying the skin's ID in its
 * Tag. Each time the drop-down opens, the item whose ID equals the current skin number is ticked.
 * A click stores that ID as the current skin number and then raises the style event, preferring
 * the handler registered through SetSkinHander over the one given to the constructor.
 */
using System;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    /// <summary>
    /// 换肤菜单项：下拉列出 ZDSkinManager 读到的皮肤，选中的一项成为当前皮肤，
    /// 再发 2012（TYP_SET_STYLE，Info 为空）让主窗体按当前皮肤号重新换肤。文字由调用方设置。
    /// </summary>
    public class SetSkinMenu : ToolStripMenuItem
    {
        /// <summary>
        /// 主窗体登记的换肤消息响应
        /// </summary>
        private static InfoEvent.InfoEventHander skinHandler;

        private readonly InfoEvent.InfoEventHander handler;
        /// <summary>
        /// Sent as the event source; when it is null, the menu item itself is used.
        /// </summary>
        private readonly object eventSender;

        public SetSkinMenu(InfoEvent.InfoEventHander handler, object sender)
        {
            this.handler = handler;
            this.eventSender = sender;
            foreach (var config in ZDSkinManager.SkinList)
            {
                // The Tag holds the skin ID as an int; both the tick check and the click handler
                // cast it back to int.
                var item = new ToolStripMenuItem(config.Name.Name) { Tag = config.DefaultConfig.ID };
                item.Click += new EventHandler(Item_Click);
                this.DropDownItems.Add(item);
            }
            this.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripItem item in this.DropDownItems)
                {
                    (item as ToolStripMenuItem).Checked = (int)item.Tag == GlobalValues.currentSkinNo;
                }
            };
        }

        public static void SetSkinHander(InfoEvent.InfoEventHander handler)
        {
            skinHandler = handler;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalValues.currentSkinNo = (int)(sender as ToolStripItem).Tag;
                (skinHandler ?? handler)?.Invoke(eventSender ?? this, new InfoEvent(new InfoData() { InfoType = InfoType.TYP_SET_STYLE }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
