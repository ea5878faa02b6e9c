/*
 * Shows one or more agreement documents as HTML pages in a WebBrowser and walks the user through
 * them in order, requiring the "read" checkbox before moving on. The public constructor turns the
 * agreement list into a dictionary of file URLs. The Load handler then opens the first entry, and
 * LoadAgreement is the single place that shows a page and recomputes title, button visibility and
 * checkbox position from selectedIndex. The checkbox enables the navigation and submit buttons,
 * and submit stores the checkbox state in Checked and closes with DialogResult.OK.
 */
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.CommonForm
{
    /// <summary>
    /// 统一协议窗口
    /// </summary>
    public partial class FormAgreement : ZDBaseForm, FormInterface
    {
        #region 构造方法
        /// <summary>
        /// Position of the shown agreement in the dictionary's key list; set only by LoadAgreement
        /// and read by the previous/next handlers.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// Starts with all navigation buttons hidden and disabled; LoadAgreement decides which
        /// become visible, and the checkbox handler enables them.
        /// </summary>
        private FormAgreement()
        {
            InitializeComponent();
            btn_next.Enabled = false;
            btn_submit.Enabled = false;

            btn_previous.Visible = false;
            btn_next.Visible = false;
            btn_submit.Visible = false;
        }
        private FormAgreement(AgreementType type):this()
        {
            try
            {
                string titleKey = type.GetDescription(true);
                Text = GlobalFunctions.getTxtByKey(titleKey);
                label_title.Text = Text;
                zdCheckBoxEX1.Text = GlobalFunctions.getTxtByKey("Msg_Content_100743") + "《" + label_title.Text + "》";

                string filePath = type.ToString() + "_" + GlobalValues.currentLanguage;
                filePath = string.Join("_", filePath.Split('-'));

                // When a resource named after the type and language exists, it is treated as a
                // Bitmap and the form is sized to the image width plus 28 pixels for borders.
                object imgObj = BaseLib.Properties.GlobalResources.ResourceManager.GetObject(filePath);
                if (imgObj != null)
                {
                    Bitmap img = (Bitmap)imgObj;
                    Width = img.Width + 28;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Maps each agreement type to the file URL of its page; each type is added at most once.
        /// </summary>
        private Dictionary<AgreementType, string> agreementListDic = new Dictionary<AgreementType, string>();
        /// <summary>
        /// 传入图片路径list
        /// </summary>
        /// <param name="list"></param>
        public FormAgreement(List<AgreementType> list)
            : this()
        {
            try
            {
                string pageSetupFilePath = "";

                foreach (AgreementType type in list)
                {
                    // Duplicate types in the list are skipped, so each agreement is shown once.
                    if (!agreementListDic.ContainsKey(type))
                    {
                        string filePath = type.ToString() + "_" + GlobalValues.currentLanguage;
                        filePath = string.Join("_", filePath.Split('-'));

                        string htmPath = GlobalFunctions.getCurrentDirectory() +
                            @"config\doc\" + GlobalValues.currentLanguage +
                            @"\" + type + ".htm";

                        // Every page must exist: one missing file empties the dictionary and hides
                        // the bottom panel, so Load navigates nothing and the user gets no
                        // buttons.
                        if (System.IO.File.Exists(htmPath))
                        {
                            agreementListDic.Add(type, "file:///" + htmPath + pageSetupFilePath);
                        }
                        else
                        {
                            agreementListDic.Clear();
                            panel2.Visible = false;
                            break;
                        }
                    }
                }

                // The form takes 75% of the working area of the screen under the cursor, e.g. a
                // 1920x1040 working area gives 1440x780.
                var screen = Screen.FromPoint(new Point(Cursor.Position.X, Cursor.Position.Y));
                Width = (int)(screen.WorkingArea.Width * 0.75);
                Height = (int)(screen.WorkingArea.Height * 0.75);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void LoadAgreement(AgreementType type)
        {
            try
            {
                string titleKey = type.GetDescription(true);
                Text = GlobalFunctions.getTxtByKey(titleKey);
                label_title.Text = Text;
                zdCheckBoxEX1.Text = GlobalFunctions.getTxtByKey("Msg_Content_100743") + "《" + label_title.Text + "》";

                webBrowser1.Navigate(agreementListDic[type]);

                // Button visibility by index, e.g. with three agreements: index 0 shows only Next,
                // index 1 shows Previous and Next, index 2 shows Previous and Submit; a single
                // agreement shows only Submit.
                selectedIndex = agreementListDic.Keys.ToList().IndexOf(type);
                btn_previous.Visible = selectedIndex > 0 && agreementListDic.Count > 1;
                btn_next.Visible = selectedIndex < agreementListDic.Count - 1 && agreementListDic.Count > 1;
                btn_submit.Visible = selectedIndex == agreementListDic.Count - 1;

                // Each page must be acknowledged again; if the box was checked, unchecking it
                // fires CheckedChanged, which disables Next and Submit.
                zdCheckBoxEX1.Checked = false;

                // Next and Submit share one position, so the box sits 10 pixels left of Previous
                // when it is shown, otherwise 10 pixels left of Next/Submit; e.g. Previous at
                // x=199 and a 67-wide box gives x=122.
                if (btn_previous.Visible)
                {
                    zdCheckBoxEX1.Location = new Point(btn_previous.Location.X - zdCheckBoxEX1.Width - 10, zdCheckBoxEX1.Location.Y);
                }
                else
                {
                    zdCheckBoxEX1.Location = new Point(btn_next.Location.X - zdCheckBoxEX1.Width - 10, zdCheckBoxEX1.Location.Y);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region FormInterface
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Set only on submit, and submit is enabled only while the box is checked, so it is true
        /// after a DialogResult.OK close.
        /// </summary>
        public bool Checked
        {
            get;
            set;
        }

        /// <summary>
        /// Always returns 0; the other interface members below have empty bodies.
        /// </summary>
        public int GetFromKey()
        {
            return 0;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
        }
        #endregion

        #region 事件
        private void btn_submit_Click(object sender, EventArgs e)
        {
            try
            {
                Checked = zdCheckBoxEX1.Checked;
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormAgreement_Load(object sender, EventArgs e)
        {
            try
            {
                if (agreementListDic.Count > 0)
                {
                    AgreementType firstType = agreementListDic.Keys.ToList()[0];
                    LoadAgreement(firstType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdCheckBoxEX1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                btn_next.Enabled = zdCheckBoxEX1.Checked;
                btn_submit.Enabled = zdCheckBoxEX1.Checked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_previous_Click(object sender, EventArgs e)
        {
            try
            {
                // Only moves back when a previous entry exists; at index 0 the click does nothing.
                if (agreementListDic.Count > selectedIndex && selectedIndex > 0)
                {
                    AgreementType previousType = agreementListDic.Keys.ToList()[selectedIndex - 1];
                    LoadAgreement(previousType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against moving past the last agreement; the button is also hidden there.
                if (selectedIndex < agreementListDic.Count - 1 && agreementListDic.Count > 1)
                {
                    AgreementType nextType = agreementListDic.Keys.ToList()[selectedIndex + 1];
                    LoadAgreement(nextType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
