/*
 * Resolves display text for the current language from two lookup sources and applies it to
 * WinForms and DevExpress controls. A name is first cut at its last underscore and checked against
 * the shared GlobalValues.multiLanDicCommon table. When that shared group is absent, lookups fall
 * back to GlobalFunctions keyed by "parentName_name", then by the bare name. InitControlValue
 * walks a form's control tree, setting titles, label and radio texts, fonts and theme colours, and
 * recursing only into known container types. Every method logs and swallows its exceptions, so
 * callers get an empty or partial result rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraBars.Navigation;
namespace BaseLib
{
    public class MultiLanguage
    {
       /// <summary>
       /// Builds combo-box items for a control name, with one item per translation entry whose key
       /// has an underscore after its first character. The item's value is the key text after the
       /// last underscore, so key "abc_x" yields value "x". Keys with no underscore, or only a
       /// leading one, are skipped.
       /// </summary>
       static public BindingList<ComboboxInfo> GetDataSource(string name, string parentName)
        {
            BindingList<ComboboxInfo> result = new BindingList<ComboboxInfo>();
            try
            {
                // Strips the last underscore segment to find the shared group: "abc_x" becomes
                // "abc". A name without an underscore, or with one only at index 0, is used
                // unchanged.
                string commonKey = name;
                int index2 = commonKey.LastIndexOf("_");
                if (index2 > 0)
                {
                    commonKey = commonKey.Substring(0, index2);
                }
                // A shared group takes priority; the parent-qualified per-form lookup below runs
                // only when no group with this trimmed name exists.
                if (GlobalValues.multiLanDicCommon.ContainsKey(commonKey))
                {
                    Dictionary<string, MultiLanTxt> dics = GlobalValues.multiLanDicCommon[commonKey];
                    List<string> keys2 = dics.Keys.ToList();
                    for (int index = 0; index < keys2.Count; ++index)
                    {
                        MultiLanTxt multiTxt = dics[keys2[index]];
                        int index1 = multiTxt.key.LastIndexOf("_");
                        if (index1 > 0)
                        {
                            string value = multiTxt.key.Substring(index1 + 1);
                            ComboboxInfo info = new ComboboxInfo();
                            info.key = multiTxt.key;
                            info.value = value;
                            info.txt_en_US = multiTxt.txt_en_US;
                            info.txt_zh_CN = multiTxt.txt_zh_CN;
                            info.txt_zh_TW = multiTxt.txt_zh_TW;
                            result.Add(info);
                        }
                    }
                }
                else
                {
                    // Looks up the entries registered under "parentName_name". Each entry is
                    // mapped into an item exactly as in the shared-group branch above.
                    CustomerDictionary<string, MultiLanTxt> dic = GlobalFunctions.getListByKey(parentName + "_" + name);

                    foreach (var item in dic)
                    {
                        int index = item.Key.LastIndexOf("_");
                        if (index > 0)
                        {
                            string value = item.Key.Substring(index + 1);
                            ComboboxInfo info = new ComboboxInfo();
                            info.key = item.Key;
                            info.value = value;
                            info.txt_en_US = item.Value.txt_en_US;
                            info.txt_zh_CN = item.Value.txt_zh_CN;
                            info.txt_zh_TW = item.Value.txt_zh_TW;
                            result.Add(info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Whatever was added before an exception is still returned, so a failure mid-loop
            // gives a partial list.
            return result;
        }
       /// <summary>
       /// Returns the current-language text for a control. It tries the shared group first, then
       /// "parentName_name", then the bare name, and returns "" when all three give nothing.
       /// </summary>
       static public string GetText(string name, string parentName)
       {
           string text = "";
            try
            {
                string commonKey = name;
                int index2 = commonKey.LastIndexOf("_");
                if (index2 > 0)
                {
                    commonKey = commonKey.Substring(0, index2);
                }
                if (GlobalValues.multiLanDicCommon.ContainsKey(commonKey))
                {
                    Dictionary<string, MultiLanTxt> dics = GlobalValues.multiLanDicCommon[commonKey];
                    List<string> keys2 = dics.Keys.ToList();
                    // Takes the first entry in dictionary order that has non-empty text for the
                    // current language, then stops.
                    for (int index = 0; index < keys2.Count; ++index)
                    {
                        MultiLanTxt multiTxt = dics[keys2[index]];
                        string comText = multiTxt.getValue(GlobalValues.currentLanguage);
                        if (!string.IsNullOrEmpty(comText))
                        {
                            text = comText;
                            break;
                        }
                    }
                }
                else
                {
                    // The parent-qualified key is preferred, so a form can override a text that is
                    // also defined under the bare control name.
                    string comText = GlobalFunctions.getTxtByKey(parentName + "_" + name);
                    if (!string.IsNullOrEmpty(comText))
                    {
                        text = comText;
                    }
                    else
                    {
                        comText = GlobalFunctions.getTxtByKey(name);
                        if (!string.IsNullOrEmpty(comText))
                        {
                            text = comText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
           return text;
       }

       /// <summary>
       /// Works like GetText's fallback path but never consults the shared groups. Only
       /// "parentName_name" and then the bare name are tried.
       /// </summary>
       static public string GetZDButtonText(string name, string parentName)
       {
           string text = "";
           try
           {
               string comText = GlobalFunctions.getTxtByKey(parentName + "_" + name);
               if (!string.IsNullOrEmpty(comText))
               {
                   text = comText;
               }
               else
               {
                   comText = GlobalFunctions.getTxtByKey(name);
                   if (!string.IsNullOrEmpty(comText))
                   {
                       text = comText;
                   }
               }
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
           return text;
       }

        /// <summary>
        /// 根据名称简化报单类型
        /// </summary>
        /// <param name="dataSource"></param>
        static public void SetDataSourceOrderTypeStockHK(BindingList<ComboboxInfo> dataSource)
        {
            // Edits the caller's list in place; dataSource1 refers to the same list object.
            BindingList<ComboboxInfo> dataSource1 = dataSource;
            try
            {
                if (GlobalValues.PackageTypeStockHK == "2")
                {
                    // Removes from the highest index down so earlier indices stay valid. With six
                    // items a0..a5, type "2" leaves a0,a1 and type "1" leaves a2,a4. Lists shorter
                    // than six items, or any other type value, are left unchanged.
                    if (dataSource1.Count >= 6)
                    {
                        dataSource1.RemoveAt(5);
                        dataSource1.RemoveAt(4);
                        dataSource1.RemoveAt(3);
                        dataSource1.RemoveAt(2);
                    }
                }
                else if (GlobalValues.PackageTypeStockHK == "1")
                {
                    if (dataSource1.Count >= 6)
                    {
                        dataSource1.RemoveAt(5);
                        dataSource1.RemoveAt(3);
                        dataSource1.RemoveAt(1);
                        dataSource1.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化控设置文字
        /// </summary>
        /// <param name="control"></param>
        static public void InitControlValue(Control control, bool initValue, bool refreshStyle = false, bool isTradeForm = false)
        {
            try
            {
                // Nothing is done unless text initialisation or a style refresh was requested.
                if (control == null)
                {
                    return;
                }
                if (!initValue && !refreshStyle)
                {
                    return;
                }
                if (control is Form)
                {
                    Form form = control as Form;
                    // Form titles come from the key "FormName_Title"; when no text is found, the
                    // existing title is kept.
                    string zstitle = GlobalFunctions.getTxtByKey(control.Name + "_Title");
                    if (!zstitle.IsNull())
                    {
                        control.Text = zstitle;
                    }
                    // Disables auto scaling and auto sizing, then rebuilds the font at the same
                    // family and size as regular style in points with GDI charset 134.
                    form.AutoScaleMode = AutoScaleMode.None;
                    form.AutoSize = false;

                    form.Font = new Font(control.Font.FontFamily, control.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 134);
                }
                // Trade forms take the trade colour pair and all other forms take the default
                // pair; child controls that opt in restyle themselves in the loop below.
                if (refreshStyle)
                {
                    if (isTradeForm)
                    {
                        control.BackColor = GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                        control.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                    }
                    else
                    {
                        control.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                        control.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                    
                }
                if (control.Controls == null)
                {
                    return;
                }
                foreach (Control c in control.Controls)
                {
                    if (refreshStyle && c is IRefreshStyle && (c as IRefreshStyle).UseCustomerStyle)
                    {
                        (c as IRefreshStyle).RefreshStyle(isTradeForm);
                    }
                    // Size reset runs for every IResetSize child regardless of the two flags.
                    if (c is IResetSize)
                    {
                        (c as IResetSize).ResetSize();
                    }
                    // An IInitValue child sets its own value and skips the type-specific text
                    // branches below. When initValue is false, menus, labels and radio buttons
                    // still get their text refreshed here.
                    if (initValue && c is IInitValue)
                    {
                        (c as IInitValue).SetValue();
                    }
                    else if (c is MenuStrip)
                    {
                        GlobalFunctions.changeTxt(c as MenuStrip);
                    }
                    else if (c is Form)
                    {
                    }
                    else if (c is Label)
                    {
                        Label label = (c as Label);
                        // Label text is resolved against the parent control, not the label itself.
                        GlobalFunctions.setLabelTxt(control, label);
                    }
                    else if (c is RadioButton)
                    {
                        RadioButton label = (c as RadioButton);
                        // Tags the radio button with 9999, then looks up its text under
                        // "ParentName_RadioName" and keeps the old text when none is found.
                        label.Tag = 9999;
                        string txt = GlobalFunctions.getTxtByKey(control.Name + "_" + label.Name);
                        if (!txt.IsNull())
                        {
                            label.Text = txt;
                        }
                        GlobalFunctions.changeCodeName(label);
                    }
                    // Recursion reaches only these container types, so children of any other
                    // control type are not visited. The same flags pass down so the whole subtree
                    // is handled alike.
                    if (c is TabControlEx || c is Panel  || c is XtraTabControl || c is LayoutControl || c is DevExpress.XtraEditors.PanelControl || c is DevExpress.XtraEditors.XtraScrollableControl || c is NavigationFrame || c is ZDBaseUserControl || c is DevExpress.Utils.FlyoutPanel)
                    {
                        InitControlValue(c, initValue, refreshStyle, isTradeForm);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化TabControl的Text
        /// </summary>
        /// <param name="tabControl"></param>
       static public void SetTabControlText(DevExpress.XtraTab.XtraTabControl tabControl)
        {
            try
            {
                // Unlike GetText, the loop does not stop at the first match: every non-empty entry
                // overwrites page.Text, so the last one in dictionary order wins.
                foreach (DevExpress.XtraTab.XtraTabPage page in tabControl.TabPages)
                {
                    string name = page.Name;
                    int index2 = name.LastIndexOf("_");
                    if (index2 > 0)
                    {
                        name = name.Substring(0, index2);
                    }
                    if (GlobalValues.multiLanDicCommon.ContainsKey(name))
                    {
                        Dictionary<string, MultiLanTxt> dics = GlobalValues.multiLanDicCommon[name];
                        List<string> keys2 = dics.Keys.ToList();
                        for (int index = 0; index < keys2.Count; ++index)
                        {
                            MultiLanTxt multiTxt = dics[keys2[index]];
                            string comText = multiTxt.getValue(GlobalValues.currentLanguage);
                            if (!string.IsNullOrEmpty(comText))
                            {
                                page.Text = comText;
                            }
                        }
                    }
                    else
                    {
                        // Without a shared group, the key is "TabControlName_PageName" with the
                        // untrimmed page name.
                        string comText = GlobalFunctions.getTxtByKey(tabControl.Name + "_" + page.Name);
                        if (!string.IsNullOrEmpty(comText))
                        {
                            page.Text = comText;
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
       /// Same resolution as the XtraTabControl overload, applied to navigation bar items: the last
       /// non-empty shared-group entry wins, else "BarName_ItemName" is used.
       /// </summary>
       static public void SetTabControlText(DevExpress.XtraBars.Navigation.OfficeNavigationBar tabControl)
       {
           try
           {
               foreach (DevExpress.XtraBars.Navigation.NavigationBarItem itemBar in tabControl.Items)
               {
                   string name = itemBar.Name;
                   int index2 = name.LastIndexOf("_");
                   if (index2 > 0)
                   {
                       name = name.Substring(0, index2);
                   }
                   if (GlobalValues.multiLanDicCommon.ContainsKey(name))
                   {
                       Dictionary<string, MultiLanTxt> dics = GlobalValues.multiLanDicCommon[name];
                       List<string> keys2 = dics.Keys.ToList();
                       for (int index = 0; index < keys2.Count; ++index)
                       {
                           MultiLanTxt multiTxt = dics[keys2[index]];
                           string comText = multiTxt.getValue(GlobalValues.currentLanguage);
                           if (!string.IsNullOrEmpty(comText))
                           {
                               itemBar.Text = comText;
                           }
                       }
                   }
                   else
                   {
                       string comText = GlobalFunctions.getTxtByKey(tabControl.Name + "_" + itemBar.Name);
                       if (!string.IsNullOrEmpty(comText))
                       {
                           itemBar.Text = comText;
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
       /// Builds combo items directly from a shared group name with no trimming and no per-form
       /// fallback. An unknown group yields an empty list, and values are the key suffix after the
       /// last underscore.
       /// </summary>
       static public BindingList<ComboboxInfo> GetComboxList(string commonKey)
       {
           BindingList<ComboboxInfo> result = new BindingList<ComboboxInfo>();
           try
           {
               if (!GlobalValues.multiLanDicCommon.ContainsKey(commonKey))
               {
                   return result;
               }
               Dictionary<string, MultiLanTxt> dics = GlobalValues.multiLanDicCommon[commonKey];
               List<string> keys2 = dics.Keys.ToList();
               for (int index = 0; index < keys2.Count; ++index)
               {
                   MultiLanTxt multiTxt = dics[keys2[index]];
                   int index1 = multiTxt.key.LastIndexOf("_");
                   if (index1 > 0)
                   {
                       string value = multiTxt.key.Substring(index1 + 1);
                       ComboboxInfo info = new ComboboxInfo();
                       info.key = multiTxt.key;
                       info.value = value;
                       info.txt_en_US = multiTxt.txt_en_US;
                       info.txt_zh_CN = multiTxt.txt_zh_CN;
                       info.txt_zh_TW = multiTxt.txt_zh_TW;
                       result.Add(info);
                   }
               }
           }
           catch (Exception ex)
           {
               GlobalFunctions.logException(ex);
           }
           return result;
       }
    }
}
