using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using BaseLib.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 功能窗体的容器
    /// </summary>
    public class FormControlContainer : FormBorderless
    {
        /// <summary>
        /// 功能窗体
        /// </summary>
        public FormLayoutBase BaseForm { get; private set; }

        /// <summary>
        /// 加空参构造是因为设计器会自动调用它
        /// </summary>
        private FormControlContainer()
        {
            // The designer also calls this parameterless constructor. BaseForm stays null here, so
            // IsFloat changes are ignored until a layout is supplied.
            InitializeComponent();

            // The initial tooltip matches the unlocked state, which is isLocked's default and the
            // linkage_true image set in InitializeComponent.
            btn_linkage.ToolTip = "FormControlContainer_isLock_non_linked_window".ResourceValue();
            // isFloat starts false, so the button first offers to pop the panel out.
            btn_float.ToolTip = "FormControlContainer_isFloat_pop_out".ResourceValue();
        }

        public FormControlContainer(FormLayoutBase baseForm)
            : this()
        {
            BaseForm = baseForm;
        }

        /// <summary>
        /// This event is static, so every container raises the same event. Subscribers tell
        /// containers apart by the sender argument.
        /// </summary>
        public static event Action<object, StockInfo> MarketSelectionChanged;

        private ZDAutoMatchTextEdit zdSearchInput;
        /// <summary>
        /// 是否需要支持搜索，如果需要一个搜索框为Control增加选择输入的功能
        /// </summary>
        public bool SupportSearch
        {
            set
            {
                // The search box is built on the first true. After that, true and false only
                // toggle its visibility.
                if (value)
                {
                    //添加一个搜索的框框
                    if (zdSearchInput == null) InitSearchControl();
                    else zdSearchInput.Visible = true;
                }
                else
                {
                    if (zdSearchInput != null) zdSearchInput.Visible = false;
                }
            }

            get
            {
                // This reports the content's flag, not whether the box is visible. It is false
                // when there is no content.
                return content != null && content.SupportSearch;
            }
        }


        private FormLayoutContentBase content;
        public FormLayoutContentBase Content
        {
            get
            {
                return content;
            }
            set
            {
                // Assigning the same instance again is ignored, so it is not closed and re-added.
                if (content == value) return;

                if (content != null)
                {
                    // The old content is closed before it is replaced. Its FormClosed handler then
                    // removes it from the layout's OpenForms.
                    content.Close();
                }

                panel1.Controls.Clear();
                panel1.Controls.Add(value);
                content = value;
                
                // The size flags come from the content. SetLayoutConfig and ReadLayoutConfig use
                // them to decide between a ratio and pixels.
                WidthVariable = content.WidthVariable;
                HeightVariable = content.HeightVariable;
                
                SupportSearch = content.SupportSearch;
            }
        }

        private bool isLocked;
        /// <summary>
        /// 是否锁窗体
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return isLocked;
            }
            set
            {
                // An unchanged value returns early, so the image, tooltip and content are not
                // rewritten.
                if (isLocked == value) return;

                isLocked = value;

                if (isLocked)
                {
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_false;
                    btn_linkage.ToolTip = "FormControlContainer_isLock_linkage_status".ResourceValue();
                }
                else
                {
                    btn_linkage.ImageOptions.Image = GlobalResources.linkage_true;
                    btn_linkage.ToolTip = "FormControlContainer_isLock_non_linked_window".ResourceValue();
                }

                if (content != null)
                {
                    // The lock state is pushed down to the content. Changing content.IsLocked
                    // directly does not update this button.
                    content.IsLocked = isLocked;
                }
            }
        }

        /// <summary>
        /// 是否支持窗口弹出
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

        private bool isFloat = false;
        /// <summary>
        /// 是否是浮出窗体
        /// </summary>
        public bool IsFloat
        {
            get
            {
                return isFloat;
            }
            set
            {
                if (isFloat == value) return;
                // Without a layout form the change is dropped, and isFloat keeps its old value.
                if (BaseForm == null) return;
                isFloat = value;

                //是弹出，从容器中弹出并转移到顶层
                if (isFloat)
                {
                    btn_float.ImageOptions.Image = GlobalResources.btn_float_false;

                    if (ParentForm != null)
                    {
                        // The position is stored as a fraction of the parent size, so docking
                        // again scales with the parent. Example: X 200 in a width of 800 gives
                        // 0.25; after resizing to 1000, Left becomes 250.
                        locationXRate = 1f * Location.X / ParentForm.Width;
                        locationYRate = 1f * Location.Y / ParentForm.Height;
                    }

                    // The container must leave BaseForm.Controls before TopLevel is set to true,
                    // because a form that is still a child control cannot become top-level.
                    BaseForm.Controls.Remove(this);

                    //设置为TopLevel
                    this.TopLevel = true;
                    // Show(owner) rejects a form that is already visible, so the form is hidden
                    // first. The owner keeps the popped-out window tied to the layout's top-level
                    // window.
                    this.Visible = false;
                    base.Show(BaseForm.TopLevelControl);

                    this.btn_float.ToolTip = "FormControlContainer_isFloat_dock".ResourceValue();
                }
                else
                {
                    btn_float.ImageOptions.Image = GlobalResources.btn_float_true;

                    //非浮出，添加到容器中
                    this.TopLevel = false;
                    // The container must be added back before ParentForm can resolve to the layout
                    // and give the size used below.
                    BaseForm.Controls.Add(this);
                    // The ratios come from the last pop-out or from a layout load.
                    this.Left = (int)(ParentForm.Width * locationXRate);
                    this.Top = (int)(ParentForm.Height * locationYRate);
                    this.BringToFront();
                    this.btn_float.ToolTip = "FormControlContainer_isFloat_pop_out".ResourceValue();
                }

                if (content != null)
                {
                    // The content is told only after the container has finished moving.
                    content.Float(value);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                // The base close runs first. Any exception, including one from closing the
                // content, is logged and not rethrown.
                base.OnFormClosed(e);

                //释放Content
                if (this.Content != null) this.Content.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_float_Click(object sender, EventArgs e)
        {
            try
            {
                // If this toggle throws, the failure is only logged. isFloat may already be
                // flipped by then.
                IsFloat = !IsFloat;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_linkage_Click(object sender, EventArgs e)
        {
            IsLocked = !IsLocked;
        }

        #region 布局相关

        /// <summary>
        /// 设置容器的布局信息
        /// </summary>
        /// <param name="root"></param>
        public void SetLayoutConfig(XElement root)
        {
            //容器的节点信息
            try
            {
                XElement containerNode = new XElement("FormControlContainer");

                //宽高度自动调整是, 保存比率
                containerNode.SetElementValue("WidthVariable", WidthVariable);
                // A variable width is saved as a fraction of BaseForm; otherwise pixels are saved.
                // Example: width 300 in a layout 1200 wide saves 0.25, or 300 when fixed.
                containerNode.SetElementValue("Width", WidthVariable ? Width * 1f / BaseForm.Width : Width);
                containerNode.SetElementValue("HeightVariable", HeightVariable);
                containerNode.SetElementValue("Height", HeightVariable ? Height * 1f / BaseForm.Height : Height);

                containerNode.SetElementValue("IsLocked", IsLocked.ToString());

                XElement isFloatNode = new XElement("IsFloat", IsFloat.ToString());
                if (ParentForm != null)
                {
                    // The ratios are refreshed only while the form is docked. A popped-out form
                    // has no ParentForm, so it keeps the ratios taken at pop-out.
                    locationXRate = 1f * Location.X / ParentForm.Width;
                    locationYRate = 1f * Location.Y / ParentForm.Height;
                }
                isFloatNode.SetAttributeValue("locationXRate", locationXRate);
                isFloatNode.SetAttributeValue("locationYRate", locationYRate);

                containerNode.Add(isFloatNode);

                XElement contentNode = new XElement("Content");
                containerNode.Add(contentNode);
                // With no content, the method returns before root.Add, so nothing at all is
                // written for this container.
                if (content == null) return;
                // The assembly-qualified type name lets the loader recreate the same content type.
                contentNode.SetElementValue("FormType", content.GetType().AssemblyQualifiedName.ToString());

                content.GetContentInfoToXmlList(contentNode);
                // The node is attached only after the content has added its own data.
                root.Add(containerNode);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 读取布局信息，并赋值为容器设置信息
        /// </summary>
        /// <param name="container"></param>
        public void ReadLayoutConfig(XElement container)
        {
            try
            {
                // ToBoolean treats a missing or unreadable value as true, which is also the
                // content's default.
                WidthVariable = ToBoolean(container.GetValue("WidthVariable"));
                HeightVariable = ToBoolean(container.GetValue("HeightVariable"));

                if (WidthVariable)
                {
                    // The stored ratio is applied to the current layout width. Example: 0.25 ×
                    // 1200 gives 300.
                    Width = (int)(BaseForm.Width * container.GetValue("Width").Decimal());
                }
                else
                {
                    Width = (int)container.GetValue("Width").Decimal();
                }

                if (HeightVariable)
                {
                    Height = (int)(BaseForm.Height * container.GetValue("Height").Decimal());
                }
                else
                {
                    Height = (int)container.GetValue("Height").Decimal();
                }

                // Convert.ToBoolean throws on unrecognised text. The catch below then skips the
                // position and float steps.
                IsLocked = Convert.ToBoolean(container.GetValue("IsLocked"));

                XElement isFloatNode = container.Element("IsFloat");
                // The position is restored only when there is a parent. Otherwise the stored
                // ratios are not loaded.
                if (ParentForm != null)
                {
                    Left = (int)(ParentForm.Width * isFloatNode.Attribute("locationXRate").Value.Decimal());
                    Top = (int)(ParentForm.Height * isFloatNode.Attribute("locationYRate").Value.Decimal());
                }
                // Float is applied last. The IsFloat setter recomputes the ratios from the
                // Location just set.
                IsFloat = Convert.ToBoolean(isFloatNode.Value);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 浮出状态保存相对位置（x轴相对位置）
        /// </summary>
        float locationXRate;
        /// <summary>
        /// 浮出状态保存相对位置（y轴相对位置）
        /// </summary>
        float locationYRate;

        /// <summary>
        /// 初始化搜索栏为输入股票提供一个搜索框
        /// </summary>
        private void InitSearchControl()
        {
            try
            {
                this.zdSearchInput = new ZDAutoMatchTextEdit();
                ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).BeginInit();
                this.panelControl1.Controls.Add(this.zdSearchInput);
                // Index 0 puts the box at the front of panelControl1's z-order, which decides
                // where it docks among the other children.
                this.panelControl1.Controls.SetChildIndex(this.zdSearchInput, 0);
                this.zdSearchInput.Dock = System.Windows.Forms.DockStyle.Left;
                this.zdSearchInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.zdSearchInput.Location = new System.Drawing.Point(2, 2);
                this.zdSearchInput.Margin = new System.Windows.Forms.Padding(0);
                this.zdSearchInput.Name = "zdSearchInput";
                this.zdSearchInput.NeedResetSize = true;
                this.zdSearchInput.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F);
                this.zdSearchInput.Properties.Appearance.Options.UseFont = true;
                this.zdSearchInput.Properties.AutoHeight = false;
                this.zdSearchInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                this.zdSearchInput.Size = new System.Drawing.Size(100, 22);
                this.zdSearchInput.TabIndex = 1;
                this.zdSearchInput.TradeType = BaseLib.DraraVio.TradeType.None;
                this.zdSearchInput.UseCustomerStyle = false;
                this.zdSearchInput.ValueChanged += new Action<object, StockInfo>(zdSearchInput_ValueChanged);
                ((System.ComponentModel.ISupportInitialize)(this.zdSearchInput.Properties)).EndInit();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdSearchInput_ValueChanged(object arg1, StockInfo arg2)
        {
            try
            {
                // The box is cleared before the null check, so it empties even when no stock was
                // chosen.
                zdSearchInput.EditValue = null;

                if (arg2 == null) return;

                //将搜索的信息同步给子窗体
                if (content == null) return;

                // The content is unlocked briefly so a locked panel still takes the typed stock,
                // then its lock is restored. The container's button is left untouched.
                bool lastIsLock = content.IsLocked;
                content.IsLocked = false;
                content.CurrentStockInfo = arg2;
                content.IsLocked = lastIsLock;

                // The event is raised only for a non-null stock when content exists.
                if (MarketSelectionChanged != null) MarketSelectionChanged(this, arg2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将文本转变为Booean
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ToBoolean(string value)
        {
            try
            {
                bool v;
                // TryParse ignores case, so "True" and "false" both parse. Null or other text
                // fails.
                if (bool.TryParse(value, out v)) return v;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Anything that does not parse gives true.
            return true;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_float;
        private DevExpress.XtraEditors.SimpleButton btn_linkage;
        private DevExpress.XtraEditors.SimpleButton btn_close;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_float = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_linkage = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btn_float);
            this.flowLayoutPanel1.Controls.Add(this.btn_linkage);
            this.flowLayoutPanel1.Controls.Add(this.btn_close);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(619, 2);
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(62, 22);
            // 
            // panelControl1
            // 
            this.panelControl1.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Size = new System.Drawing.Size(683, 26);
            this.panelControl1.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 382);
            this.panel1.TabIndex = 1;
            // 
            // btn_float
            // 
            this.btn_float.AllowFocus = false;
            this.btn_float.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_float.Appearance.Options.UseForeColor = true;
            this.btn_float.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_float.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_float.AppearanceHovered.Options.UseBackColor = true;
            this.btn_float.AppearanceHovered.Options.UseForeColor = true;
            this.btn_float.AutoSize = true;
            this.btn_float.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_float.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_float.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_float.ImageOptions.Image = GlobalResources.btn_float_true;
            this.btn_float.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_float.Location = new System.Drawing.Point(4, 0);
            this.btn_float.Name = "btn_float";
            this.btn_float.Size = new System.Drawing.Size(16, 22);
            this.btn_float.TabIndex = 0;
            this.btn_float.Click += new System.EventHandler(this.btn_float_Click);
            // 
            // btn_close
            // 
            this.btn_close.AllowFocus = false;
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_close.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_close.AppearanceHovered.Options.UseBackColor = true;
            this.btn_close.AppearanceHovered.Options.UseForeColor = true;
            this.btn_close.AutoSize = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_close.ImageOptions.Image = GlobalResources.close_min;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(46, 0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(16, 22);
            this.btn_close.TabIndex = 1;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_linkage
            // 
            this.btn_linkage.AllowFocus = false;
            this.btn_linkage.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_linkage.Appearance.Options.UseForeColor = true;
            this.btn_linkage.AppearanceHovered.BackColor = System.Drawing.Color.LightCoral;
            this.btn_linkage.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.btn_linkage.AppearanceHovered.Options.UseBackColor = true;
            this.btn_linkage.AppearanceHovered.Options.UseForeColor = true;
            this.btn_linkage.AutoSize = true;
            this.btn_linkage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_linkage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_linkage.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.btn_linkage.ImageOptions.Image = GlobalResources.linkage_true;
            this.btn_linkage.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_linkage.Location = new System.Drawing.Point(20, 0);
            this.btn_linkage.Name = "btn_linkage";
            this.btn_linkage.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btn_linkage.Size = new System.Drawing.Size(26, 22);
            this.btn_linkage.TabIndex = 2;
            this.btn_linkage.Click += new System.EventHandler(this.btn_linkage_Click);
            // 
            // FormControlContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 410);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(86, 86);
            this.Name = "FormControlContainer";
            this.Text = "FormControlContainer";
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
