/*
 * Static helpers for a WinForms market-data client. They hold the globally selected exchange,
 * commodity and contract, and parse '@'-delimited network strings into ZDMessage and MarketInfo
 * objects. They also walk control and menu trees to find parents, set check marks, search items or
 * dispose tagged ones, and map short period codes and key names to MarketConst values and Keys.
 * Other helpers capture a control's screen area, append a contract to a comma-separated file, and
 * launch an external updater. Nearly every member is static, so the contract fields and
 * selectedControl are process-wide state shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonClassLib;
using System.IO;
using System.Diagnostics;
using BaseLib;
using System.Drawing;

namespace BaseLib
{
    public class FormFunction
    {
        /// <summary>
        /// Default contract selection, shared by every caller and replaced together through
        /// setContract.
        /// </summary>
        public static string gExChangeNo = "LME";
        public static string gCommodityNo = "CA";
        public static string gContractNo = "3M";
        public static string marketType = MarketConst.DAY;

        /// <summary>
        /// Process-wide slot for the currently selected form interface; nothing in this class
        /// assigns it.
        /// </summary>
        public static FormInterface selectedControl;
        private const string MarketPicKlineForm = "MarketPicKlineForm_";
        private const string MarketPicForm = "MarketPicForm_";
        private const string MarketPicMinute = "MarketPicMinute_";
        private const string MarketGridForm = "MarketGridForm";
        public static readonly string className = "FormFunction";

        /// <summary>
        /// Minimum form size kept as doubles so callers can compare it against scaled sizes.
        /// </summary>
        public static double FormMinWidth = 450;
        public static double FormMinHeight = 250;
        /// <summary>
        /// Overwrites all three global contract fields at once, so exchange, commodity and contract
        /// stay consistent with each other.
        /// </summary>
        public static void setContract(string exChangeNo, string commidityNo, string contractNo)
        {
            gExChangeNo = exChangeNo;
            gCommodityNo = commidityNo;
            gContractNo = contractNo;
        }

        /// <summary>
        /// Returns null only for null input; any other string, including an empty one, is handed to
        /// ZDMessage.MyReadString without validation.
        /// </summary>
        public static ZDMessage ConvertNetInfoToZdMsgInfo(string value)
        {
            if (value == null)
            {
                return null;
            }
            string[] strItems = value.Split('@');
            ZDMessage info = new ZDMessage();
            info.MyReadString(value);
            return info;
        }

        public static MarketInfo ConvertNetInfoToMarketInfo(string value)
        {
            if (value == null)
            {
                return null;
            }
            string[] strItems = value.Split('@');
            if (strItems.Length < 2 || strItems[0].Trim() == "" || strItems[1].Trim() == "")
            {
                return null;
            }
            MarketInfo info = new MarketInfo();
            info.MyReadString(value);
            return info;
        }

        /// <summary>
        /// Walks up the parent chain and returns the name of the nearest enclosing TabPage, or the
        /// control's own name if it is one. For button → panel → TabPage "tab2", the panel is not a
        /// TabPage, so recursion reaches "tab2". It returns "" when the chain ends before any
        /// TabPage.
        /// </summary>
        public static string getFormTabParent(Control control)
        {
            if (control is TabPage)
            {
                return control.Name;
            }
            if (control.Parent == null)
            {
                return "";
            }
            string reName = control.Parent.Name;
            if (!(control.Parent is TabPage))
            {
                reName = getFormTabParent(control.Parent);
            }
            return reName;
        }
        /// <summary>
        /// Returns only the immediate parent's name, unlike getFormTabParent, which searches
        /// upward; a control with no parent gives "".
        /// </summary>
        public static string getFormParent(Control control)
        {
            if (control.Parent == null)
            {
                return "";
            }
            return control.Parent.Name;
        }

        /// <summary>
        /// Maps a short period code to its MarketConst value. For example, "M5" gives MIN05 and
        /// "H1" gives MIN60. Any other code, such as "W1" or null, falls through and returns null,
        /// so callers must handle a null result.
        /// </summary>
        public static string changeKtype(string type)
        {
            string retype = null;
            if ("M1".Equals(type))
            {
                retype = MarketConst.MIN01;
            }
            else if ("M5".Equals(type))
            {
                retype = MarketConst.MIN05;
            }
            else if ("H1".Equals(type))
            {
                retype = MarketConst.MIN60;
            }
            else if ("D1".Equals(type))
            {
                retype = MarketConst.DAY;
            }
            else if ("T".Equals(type))
            {
                retype = MarketConst.TICK;
            }
            return retype;
        }

        /// <summary>
        /// 更新到最新版本
        /// </summary>
        /// <param name="Version">版本号</param>
        public static void UpdateToVersion(string Version)
        {
            // The updater is started by relative file name, so it resolves against the current
            // working directory. Every exception, including a missing executable, is swallowed, so
            // a failed launch is silent.
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = "UpdatePicture.exe";
                proc.StartInfo.Arguments = Version;
                proc.Start();
                if (proc.HasExited)
                {
                    proc.Kill();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives radio-button behaviour within a menu by matching Tag text. Every ToolStripMenuItem
        /// child of parent whose Tag string equals the sender's Tag string is checked, and all
        /// others are unchecked.
        /// </summary>
        public static void checkedSelectedItemSame(object sender, ToolStripMenuItem parent)
        {
            try
            {
                if (sender == null || parent == null)
                {
                    return;
                }
                ToolStripItemCollection items = parent.DropDownItems;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        if (item is ToolStripMenuItem)
                        {
                            // A null Tag on any child or on the sender throws here; the catch
                            // below logs it, and items later in the loop keep their old state.
                            if ((item as ToolStripMenuItem).Tag.ToString() == (sender as ToolStripMenuItem).Tag.ToString())
                            {
                                (item as ToolStripMenuItem).Checked = true;
                            }
                            else
                            {
                                (item as ToolStripMenuItem).Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// With isParent true, all children of sender are unchecked and none is checked. With
        /// isParent false, sender's siblings under its owning menu item are unchecked and sender
        /// alone is then checked.
        /// </summary>
        public static void checkedSelectedItem(object sender, bool isParent)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    ToolStripItemCollection items = null;
                    if (isParent)
                    {
                        items = (sender as ToolStripMenuItem).DropDownItems;
                    }
                    else
                    {
                        // Requires sender to be owned by a ToolStripMenuItem; under a MenuStrip
                        // the cast yields null and the resulting exception is caught and logged.
                        items = ((sender as ToolStripMenuItem).OwnerItem as ToolStripMenuItem).DropDownItems;
                    }
                    foreach (var item in items)
                    {
                        if (item is ToolStripMenuItem)
                        {
                            (item as ToolStripMenuItem).Checked = false;
                        }
                    }
                    if (!isParent)
                    {
                        (sender as ToolStripMenuItem).Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Copies the screen pixels beneath the control into a new bitmap assigned through ref, so
        /// the caller owns and must dispose it. Because the capture reads the screen, any window
        /// covering the control appears in the image.
        /// </summary>
        public static void CaptureScreen(Control form, ref Bitmap memoryImage)
        {
            Graphics myGraphics = form.CreateGraphics();
            Size s = form.Size;
            memoryImage = new Bitmap(s.Width, s.Height, myGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            // PointToScreen(0,0) gives the screen position of the client origin, while the copied
            // size is the full control Size.
            int x = form.PointToScreen(new Point(0, 0)).X;
            int y = form.PointToScreen(new Point(0, 0)).Y;
            memoryGraphics.CopyFromScreen(x, y, 0, 0, s);
        }

        /// <summary>
        /// Adds one contract record to a comma-separated file unless a record with the same code
        /// already exists. Existing lines are read from the path returned by ConfirmFileAndModify;
        /// the file at fileName is then rewritten with the old lines plus the new one.
        /// </summary>
        public static void saveSelectedContract(string fileName, MarketInfoDisplay data)
        {
            List<string> list = new List<string>();
            string fileTrueName2 = CommonClassLib.CommonFunction.ConfirmFileAndModify(fileName);
            if (!string.IsNullOrEmpty(fileTrueName2) && File.Exists(fileTrueName2))
            {
                using (Stream input = new FileStream(fileTrueName2, FileMode.Open))
                {
                    using (StreamReader reader = new StreamReader(input, System.Text.Encoding.Default))
                    {
                        // Splitting only on '\n' leaves any '\r' on each line; those are stripped
                        // when the lines are written back.
                        string[] itemValues = reader.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var itemValue in itemValues)
                        {
                            string[] itemVa = itemValue.Split(',');
                            list.Add(itemValue);
                        }
                    }
                }
            }
            if (list != null && list.Count > 0)
            {
                // Duplicate check: field index 2 of each existing line is compared with
                // data.backInfo.code. That index matches the position of code in the record built
                // below, so a repeat call with the same contract writes nothing.
                if (!string.IsNullOrEmpty(list.FirstOrDefault(p =>
                {
                    string[] fields = p.Split(',');
                    return fields.Length > 2 && data.backInfo.code.Equals(fields[2]);
                })))
                {
                    return;
                }
            }
            string dataValue = "";
            // Record layout is exchange, name, code, minimum price change, product type, decimal
            // places, previous close, currency number and currency name. The trailing comma plus
            // the extra "," below ends each line with two empty fields.
            dataValue = dataValue + (data.backInfo.jiaoyisuo + "," + data.name + "," + data.backInfo.code + "," + data.backInfo.minPriceChange + "," + data.backInfo.productType + "," + data.backInfo.productDot + "," + data.oldClose + "," + data.backInfo.currencyNo + "," + data.currencyName + ",");
            dataValue += ",";
            list.Add(dataValue);
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            using (Stream output = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter wr = new StreamWriter(output, System.Text.Encoding.Default))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Line breaks are removed from every line and each is terminated with a
                        // single "\n", so the file always uses Unix-style line endings in the
                        // system default encoding.
                        wr.Write(list[i].Replace("\r\n", "").Replace("\r", "").Replace("\n", ""));
                        wr.Write("\n");
                    }
                    wr.Flush();
                    wr.Close();
                }
            }
        }

        /// <summary>
        /// Each entry is expected as tab-separated text whose first field is the contract code. The
        /// whole matching entry is returned, or "" when no entry matches or the array is null or
        /// empty.
        /// </summary>
        public static string getAlarmContractName(string[] contractName, string code)
        {
            if (contractName != null && contractName.Length > 0)
            {
                foreach (var item in contractName)
                {
                    string value = item.Split('\t')[0];
                    if (code.Equals(value))
                    {
                        return item;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Depth-first search of a menu and all its submenus for text equal to menuName, ignoring
        /// spaces on both sides. For example, "Line Chart" matches "LineChart". The search stops at
        /// the first match.
        /// </summary>
        public static bool FindSelfMenu(ToolStripMenuItem menu, string menuName)
        {
            bool found = false;
            string MenuText = menu.Text.Replace(" ", "");
            string FindText = menuName.Replace(" ", "");
            if (MenuText == FindText)
            {
                found = true;
            }
            else
            {
                if (menu.HasDropDownItems)
                {
                    foreach (ToolStripItem subItem in menu.DropDownItems)
                    {
                        if (subItem is ToolStripMenuItem)
                        {
                            found = FindSelfMenu((ToolStripMenuItem)subItem, menuName);
                            if (found)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// The item list is copied with ToList so the loop is not enumerating a collection that
        /// disposal changes. Every top-level item must be a ToolStripMenuItem, or the cast throws.
        /// </summary>
        public static void DeleteSomeMainMenu(MenuStrip MainMenuStrip)
        {
            foreach (var item in MainMenuStrip.Items.Cast<object>().ToList())
            {
                DeleteSomeMenu((ToolStripMenuItem)item);
            }

        }
        /// <summary>
        /// Recursively disposes each menu item whose Name equals its string Tag, working from the
        /// leaves upward, and returns true when this item was disposed. An int Tag always keeps the
        /// item. Any Tag that is neither int, string nor null makes the cast throw.
        /// </summary>
        public static bool DeleteSomeMenu(ToolStripMenuItem items)
        {
            if (items.HasDropDownItems)
            {
                for (int i = 0; i < items.DropDownItems.Count; i++)
                {
                    ToolStripItem item = items.DropDownItems[i];
                    if (item is ToolStripMenuItem)
                    {
                        if (DeleteSomeMenu((ToolStripMenuItem)item))
                        {
                            // A disposed ToolStripItem leaves its owner's DropDownItems, so the
                            // index steps back to avoid skipping the sibling that moved into this
                            // slot.
                            i--;
                        }
                    }
                }
                if (items.Tag is int)
                {
                    return false;
                }
                // A parent is tested only after its children are processed, so a kept parent may
                // still lose some of its children.
                if (items.Name == (string)items.Tag)
                {
                    items.Dispose();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (items.Tag is int)
                {
                    return false;
                }
                if (items.Name == (string)items.Tag)
                {
                    items.Dispose();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Maps a key name to a Keys value. The "NumPadN" names map to the top-row digit keys DN,
        /// the same as "DN", and F5 and F6 are the only function keys handled. Any other input,
        /// including null, returns Keys.Clear.
        /// </summary>
        public static Keys ConvertStringToKeys(string inPut)
        {
            switch (inPut)
            {
                case "A": return Keys.A;
                case "B": return Keys.B;
                case "C": return Keys.C;
                case "D": return Keys.D;
                case "E": return Keys.E;
                case "F": return Keys.F;
                case "G": return Keys.G;
                case "H": return Keys.H;
                case "I": return Keys.I;
                case "J": return Keys.J;
                case "K": return Keys.K;
                case "L": return Keys.L;
                case "M": return Keys.M;
                case "N": return Keys.N;
                case "O": return Keys.O;
                case "P": return Keys.P;
                case "Q": return Keys.Q;
                case "R": return Keys.R;
                case "S": return Keys.S;
                case "T": return Keys.T;
                case "U": return Keys.U;
                case "V": return Keys.V;
                case "W": return Keys.W;
                case "X": return Keys.X;
                case "Y": return Keys.Y;
                case "Z": return Keys.Z;
                case "NumPad1": return Keys.D1;
                case "NumPad2": return Keys.D2;
                case "NumPad3": return Keys.D3;
                case "NumPad4": return Keys.D4;
                case "NumPad5": return Keys.D5;
                case "NumPad6": return Keys.D6;
                case "NumPad7": return Keys.D7;
                case "NumPad8": return Keys.D8;
                case "NumPad9": return Keys.D9;
                case "NumPad0": return Keys.D0;
                case "D1": return Keys.D1;
                case "D2": return Keys.D2;
                case "D3": return Keys.D3;
                case "D4": return Keys.D4;
                case "D5": return Keys.D5;
                case "D6": return Keys.D6;
                case "D7": return Keys.D7;
                case "D8": return Keys.D8;
                case "D9": return Keys.D9;
                case "D0": return Keys.D0;
                case "F6": return Keys.F6;
                case "F5": return Keys.F5;
                default: return Keys.Clear;
            }

        }
    }
}
