/*
 * Hosts one layout content panel inside a borderless frame that can sit docked inside its BaseForm
 * or float as its own top-level window, and carries a link group number and a group color. The
 * IsFloat setter moves the form between the two modes, saving the position as fractions of the
 * parent size so it can be put back in proportion. SetLayoutConfig and ReadLayoutConfig write and
 * read size, group, float state and content type in an XML element. GroupId also drives the link
 * button's face, and it decides where a stock row dropped on the title goes.
 */
using BaseLib.Properties;
using BaseLib.TelnoRio.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BaseLib.TelnoRio.Forms
{
    public partial class FormControlContainer : FormBorderless
    {
        /// <summary>
        /// 内容
        /// </summary>
        private FormLayoutContentBase content = null;

        /// <summary>
        /// 是否浮动
        /// </summary>
        private bool isFloat = false;

        /// <summary>
        /// 分组ID
        /// </summary>
        private int groupId = -2;

        /// <summary>
        /// xml使用-浮动窗体时的左侧X位置
        /// </summary>
        private float locationXRate = 0;

        /// <summary>
        /// xml使用-浮动窗体时的顶部Y位置
        /// </summary>
        private float locationYRate = 0;

        /// <summary>
        /// Search input shown in the frame; it stays null until SupportSearch is first set to true.
        /// </summary>
        private ZDAutoMatchTextEdit zdSearchInput;

        /// <summary>
        /// Brush used to draw the round group color marker; GroupColor replaces it whenever the
        /// color changes.
        /// </summary>
        private SolidBrush groupColorBrush = new SolidBrush(SystemColors.Control);
        public FormControlContainer(FormLayoutBase baseForm)
            : this()
        {
            // Set before any float or dock switch, because IsFloat does nothing while BaseForm is
            // null.
            this.BaseForm = baseForm;

            // Registers the new frame in the shared LayoutHandler.FloatForms list; OnParentChanged
            // and OnFormClosed later add or remove it as its parent changes or it closes.
            LayoutHandler.FloatForms.Add(this);
            // 多语言
            MultiLanguage.InitControlValue(table_container_group, true, false, false);
        }

        /// <summary>
        /// 使用BaseForm
        /// </summary>
        public FormLayoutBase BaseForm { get; private set; } = null;

        /// <summary>
        /// 是否支持搜索
        /// </summary>
        public bool SupportSearch
        {
            get
            {
                // Reports the content's own flag, not whether the search input is visible; with no
                // content it is false.
                return content != null && content.SupportSearch;
            }

            set
            {
                if (value)
                {
                    // Calls InitSearchControl only when no input exists yet; later toggles just
                    // show or hide the same input.
                    if (zdSearchInput == null)
                    {
                        InitSearchControl();
                    }
                    else
                    {
                        zdSearchInput.Visible = true;
                    }
                }
                else
                {
                    if (zdSearchInput != null)
                    {
                        zdSearchInput.Visible = false;
                    }
                }
            }
        }


        /// <summary>
        /// 是否显示浮动/停靠按钮
        /// </summary>
        public bool SupporFloat
        {
            get
            {
                return btn_float.Visible;
            }

            set
            {
                btn_float.Visible = value;
            }
        }

        /// <summary>
        /// 浮动窗体
        /// </summary>
        public bool IsFloat
        {
            get
            {
                return isFloat;
            }

            set
            {
                // 判断是否相等，如果相等，直接返回
                if (isFloat == value)
                {
                    return;
                }

                // BaseForm为空，直接返回
                if (this.BaseForm == null)
                {
                    return;
                }

                // The flag is stored before the move so the content and the button image agree
                // with it even midway.
                isFloat = value;
                if (isFloat)
                {
                    btn_float.ImageOptions.Image = GlobalResources.btn_float_false;

                    if (this.ParentForm != null)
                    {
                        // Records the docked position as a fraction of the parent size, e.g. X 200
                        // in an 800-wide parent gives 0.25; docking again into a 1000-wide parent
                        // gives Left 250.
                        this.locationXRate = this.Location.X * 1f / this.ParentForm.Width;
                        this.locationYRate = this.Location.Y * 1f / this.ParentForm.Height;
                    }

                    // 去掉原有父窗体
                    BaseForm.Controls.Remove(this);
                    // 设置新TopLevel
                    this.TopLevel = true;

                    // Hides the form, then shows it again with BaseForm's top-level control as its
                    // owner, so the floating window stays above that main window.
                    this.Visible = false;

                    this.Show(BaseForm.TopLevelControl);

                    // 设置提示
                    btn_float.ToolTip = ZDExtensionMethods.ResourceValue("FormControlContainer_isFloat_dock");
                    // 设置置顶
                    if (GlobalValues.isTopMost)
                    {
                        // Only switches TopMost on; a false global value leaves the current
                        // setting unchanged.
                        TopMost = GlobalValues.isTopMost;
                    }
                }
                else
                {
                    btn_float.ImageOptions.Image = GlobalResources.btn_float_true;

                    // TopLevel must be cleared before the form is added to BaseForm.Controls,
                    // since WinForms will not accept a top-level form as a child control.
                    TopLevel = false;
                    this.BaseForm.Controls.Add(this);
                    // Restores the position from the fractions saved when it last floated or was
                    // last saved, scaled to the current parent size.
                    this.Left = (int)(this.ParentForm.Width * locationXRate);
                    this.Top = (int)(this.ParentForm.Height * locationYRate);
                    this.BringToFront();
                    // 设置提示
                    btn_float.ToolTip = ZDExtensionMethods.ResourceValue("FormControlContainer_isFloat_pop_out");
                }

                // 设置Content浮动状态
                content?.Float(value);
            }
        }

        /// <summary>
        /// 分组颜色
        /// </summary>
        public Color GroupColor
        {
            get { return groupColorBrush.Color; }
            set
            {
                // A new brush is made for each color, and the panel is invalidated so that
                // panel_group_color_Paint draws the marker again with it.
                groupColorBrush = new SolidBrush(value);
                panel_group_color.Invalidate();
            }
        }

        /// <summary>
        /// 分组ID，
        /// id>0      分组编号
        /// id=0      已联动，未分组
        /// id<0   没有联动，未分组
        /// </summary>
        public int GroupId
        {
            get
            {
                return groupId;
            }

            set
            {
                groupId = value;

                // Above zero the button shows the group number as text with no image; 0 shows the
                // linked image, and any negative value shows the unlinked image.
                if (groupId > 0)
                {
                    btn_linkage.ImageOptions.Image = null;
                    btn_linkage.Text = groupId.ToString();
                }
                else if (groupId == 0)
                {
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_true;
                    btn_linkage.Text = "";
                }
                else
                {
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_false;
                    btn_linkage.Text = "";
                }

                if (content != null)
                {
                    // The new id is also passed down to the content, so both keep the same group.
                    content.GroupId = value;
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // 设置最小1像素，否则浮动窗体没法拖动大小
            Padding = new Padding(1);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                base.OnFormClosed(e);

                // 界面关闭需要释放，如图表这种需要释放  
                Content?.Close();
                // Drops the closed frame from the shared float list so it is no longer tracked.
                LayoutHandler.FloatForms.Remove(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            try
            {
                base.OnParentChanged(e);

                // 浮动窗体，添加到内存列表
                if (ParentForm == null)
                {
                    // With no parent form the frame is standing alone, so it is tracked as
                    // floating; once docked it is removed again.
                    LayoutHandler.FloatForms.Add(this);
                }
                else
                {
                    // 泊动窗口，从内存列表移除
                    LayoutHandler.FloatForms.Remove(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 浮动/停靠按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_float_Click(object sender, EventArgs e)
        {
            try
            {
                // 浮动/停靠
                this.IsFloat = !this.IsFloat;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 按钮单击事件，如果是默认布局，直接切换为联动/脱离
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_linkage_Click(object sender, EventArgs e)
        {
            // In the default layout the button only toggles between linked (0) and unlinked (-1);
            // any group number such as 3 also becomes 0. In any other layout it opens the flyout
            // with the numbered group buttons and color swatches.
            if (BaseForm.IsDefaultLayoutForm)
            {
                this.GroupId = this.GroupId == 0 ? -1 : 0;
            }
            else
            {
                this.flyoutPanel1.ShowBeakForm();
            }
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <param name="root"></param>
        public void SetLayoutConfig(XElement root)
        {
            try
            {
                XElement container = new XElement("FormControlContainer");
                container.SetElementValue("WidthVariable", WidthVariable);
                // When the size is variable, it is stored as a fraction of BaseForm's size, e.g.
                // width 400 in an 800-wide BaseForm is written as 0.5; otherwise the pixel value
                // is written.
                container.SetElementValue("Width", WidthVariable ? this.Width * 1f / BaseForm.Width : this.Width);
                container.SetElementValue("HeightVariable", HeightVariable);
                container.SetElementValue("Height", HeightVariable ? this.Height * 1f / BaseForm.Height : this.Height);
                container.SetElementValue("GroupId", GroupId.ToString());

                XElement isFloat = new XElement("IsFloat", IsFloat.ToString());
                if (this.ParentForm != null)
                {
                    // Refreshes the saved fractions from the current docked position; a floating
                    // frame keeps the fractions recorded when it was floated.
                    this.locationXRate = this.Location.X * 1f / this.ParentForm.Width;
                    this.locationYRate = this.Location.Y * 1f / this.ParentForm.Height;
                }
                isFloat.SetAttributeValue("locationXRate", this.locationXRate);
                isFloat.SetAttributeValue("locationYRate", this.locationYRate);
                container.Add(isFloat);

                XElement funcContent = new XElement("Content");
                container.Add(funcContent);
                if (content == null) return;
                // Records the content's assembly-qualified type name, then lets the content add
                // its own settings under the same Content element.
                funcContent.SetElementValue("FormType", content.GetType().AssemblyQualifiedName.ToString());
                // 获取内容项信息
                content.GetContentInfoToXmlList(funcContent);

                root.Add(container);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="container"></param>
        public void ReadLayoutConfig(XElement container)
        {
            try
            {
                // 读取列值
                WidthVariable = ToBoolean(ZDExtensionMethods.GetValue(container, "WidthVariable"));
                // A missing or unparseable flag becomes true through ToBoolean, so the stored size
                // is then read as a fraction of BaseForm.
                HeightVariable = ToBoolean(ZDExtensionMethods.GetValue(container, "HeightVariable"));
                if (WidthVariable)
                {
                    this.Width = (int)(BaseForm.Width * ZDExtensionMethods.Decimal(ZDExtensionMethods.GetValue(container, "Width")));
                }
                else
                {
                    this.Width = (int)(ZDExtensionMethods.Decimal(ZDExtensionMethods.GetValue(container, "Width")));
                }
                if (HeightVariable)
                {
                    this.Height = (int)(BaseForm.Height * ZDExtensionMethods.Decimal(ZDExtensionMethods.GetValue(container, "Height")));
                }
                else
                {
                    this.Height = (int)(ZDExtensionMethods.Decimal(ZDExtensionMethods.GetValue(container, "Height")));
                }

                // A missing group id means not linked (-1).
                GroupId = ZDExtensionMethods.IsNull(ZDExtensionMethods.GetValue(container, "GroupId")) ? -1 : ZDExtensionMethods.Int(ZDExtensionMethods.GetValue(container, "GroupId"));

                var floatConfig = container.Element("IsFloat");
                // Position is set before IsFloat because the float setter recomputes the fractions
                // from the current Location; setting it first keeps those fractions equal to the
                // saved ones.
                if (this.ParentForm != null)
                {
                    this.Left = (int)(ParentForm.Width * ZDExtensionMethods.Decimal(floatConfig.Attribute("locationXRate").Value));
                    this.Top = (int)(ParentForm.Height * ZDExtensionMethods.Decimal(floatConfig.Attribute("locationYRate").Value));
                }
                // Done last, after size, group and position are applied; if the saved flag matches
                // the current state, the setter returns early and nothing moves.
                IsFloat = Convert.ToBoolean(floatConfig.Value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 分组颜色单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void title_color_Click(object sender, EventArgs e)
        {
            // Takes the clicked swatch's BackColor as the new group color.
            this.GroupColor = (sender as Control).BackColor;
        }

        private void group_id_Click(object sender, EventArgs e)
        {
            try
            {
                // The digit buttons carry Tags "1" to "9", and the picture next to them carries
                // "-1", which unlinks the frame.
                this.GroupId = ZDExtensionMethods.Int((sender as Control).Tag.ToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_group_color_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Paints the color as an anti-aliased filled circle inside the area being repainted.
            e.Graphics.FillEllipse(groupColorBrush, e.ClipRectangle);
        }

        private bool ToBoolean(string value)
        {
            try
            {
                if (bool.TryParse(value, out var result))
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached when the text cannot be parsed as a boolean, so empty, null or odd values
            // all count as true.
            return true;
        }

        private void label_text_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_text_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The drag data is expected to be a DataGridViewRow bound to a StockInfo; anything
                // else ends in the catch and is only logged.
                StockInfo stockInfo = (e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow).DataBoundItem as StockInfo;
                // An unlinked frame (-1) takes the stock directly; any other id, including 0 and
                // the starting -2, passes it to the handler with that id so the handler decides
                // which frames receive it.
                if (this.GroupId == -1)
                {
                    content.CurrentStockInfo = stockInfo;
                }
                else
                {
                    BaseForm.handler.SetCurrSelectedStockInfo(stockInfo, this.GroupId);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
