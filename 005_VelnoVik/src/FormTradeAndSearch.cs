/*
 * Hosts a trade pane in one of two layouts, a top "classical" pane or a left "modern" pane, with a
 * search container filling the remaining space. The constructor scales the classic height and the
 * shared modern default width for DPI. Load hides both panes. Shown sizes them, subscribes to
 * layout changes and applies the current layout. Each pane's visibility handler embeds its trade
 * form the first time that pane becomes visible. Closing the form closes the embedded forms and
 * unsubscribes.
 */
using BaseLib;
using BaseLib.TelnoRio.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using VelnoVik;
using VelnoVik.TradeSearch;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    public class FormTradeAndSearch : FormLayoutContentBase
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_classical;
        private System.Windows.Forms.Splitter splitter_classical;
        private System.Windows.Forms.Panel panel_modern;
        private System.Windows.Forms.Splitter splitter_modern;
        private System.Windows.Forms.Panel panel_tradeSearchContainer;
        /// <summary>
        /// Starting height of the classic pane, in pixels; it is later replaced by heights the
        /// embedded classic form reports.
        /// </summary>
        private int classicH = 121;
        /// <summary>
        /// Static because FormTradeModern.DefaultWidth is static, so the width is multiplied only
        /// once for all instances; without it, each new form at DPI 1.25 would scale a width of 300
        /// to 375, then 468.
        /// </summary>
        private static bool modernWidthScaled;

        public FormTradeAndSearch()
        {
            this.InitializeComponent();

            // Scaling applies only when DPI differs from 1 and the scale rate is 1; e.g. DPI 1.5
            // turns 121 into 181, with the cast truncating 181.5.
            if (GlobalValues.SystemDpi != 1f)
            {
                if (GlobalValues.SystemScaleRate == 1f)
                {
                    classicH = (int)(classicH * GlobalValues.SystemDpi);
                    if (!modernWidthScaled)
                    {
                        FormTradeModern.DefaultWidth = (int)(FormTradeModern.DefaultWidth * GlobalValues.SystemDpi);
                        modernWidthScaled = true;
                    }
                }
            }
        }

        private void FormTradeAndSearch_Load(object sender, EventArgs e)
        {
            {
                // Thins the splitters to one pixel, from the designer's three.
                splitter_classical.Height = 1;
                splitter_modern.Width = 1;

                // Both panes stay hidden until Shown applies the layout, so neither trade form is
                // embedded yet.
                panel_classical.Visible = false;
                panel_modern.Visible = false;
            }
        }

        private void FormTradeAndSearch_Shown(object sender, EventArgs e)
        {
            try
            {
                {
                    this.panel_classical.Height = this.classicH;
                    this.panel_modern.Width = FormTradeModern.DefaultWidth;

                    // The handler subscribes and then runs once directly, so the current layout
                    // applies without waiting for a change.
                    this.BaseForm.handler.AfterLayoutTypeChanged += Handler_AfterLayoutTypeChanged;
                    this.Handler_AfterLayoutTypeChanged();

                    // Embeds the search form into the Fill panel, which takes whatever space the
                    // docked panes leave.
                    this.BaseForm.handler.SetForm<FormTradeSearchContainer>(this.panel_tradeSearchContainer, true, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Handler_AfterLayoutTypeChanged()
        {
            try
            {
                var ly = this.BaseForm.handler.LayoutType;
                this.panel_classical.Visible = ly == LayoutType.Classic;
                this.panel_modern.Visible = ly == LayoutType.Modern;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void spc_classical_Panel1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Each splitter mirrors its pane, so a hidden pane leaves no divider line.
                this.splitter_classical.Visible = this.panel_classical.Visible;

                if (this.panel_classical.Visible)
                {
                    // An empty panel means the form is not embedded yet, so embedding and the
                    // OnChangeSize subscription happen once, not on every reshow.
                    if (this.panel_classical.Controls.Count == 0)
                    {
                        this.BaseForm.handler.SetForm<FormTradeClassic>(this.panel_classical, true, true);

                        if (this.BaseForm.handler.ExistsInstance<FormTradeClassic>())
                        {
                            this.BaseForm.handler.GetInstance<FormTradeClassic>().changeFormSkinNo();
                            this.BaseForm.handler.GetInstance<FormTradeClassic>().OnChangeSize += FormTradeClassic_OnChangeSize;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeClassic_OnChangeSize(object arg1, int arg2)
        {
            try
            {
                // The height is also stored so that Shown restores the last reported height.
                this.panel_classical.Height = arg2;
                this.classicH = arg2;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void spc_modern_Panel1_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                this.splitter_modern.Visible = this.panel_modern.Visible;

                if (this.panel_modern.Visible)
                {
                    if (this.panel_modern.Controls.Count == 0)
                    {
                        this.BaseForm.handler.SetForm<FormTradeModern>(this.panel_modern, true, true);

                        if (GlobalFunctions.FormIsExist(1060))
                        {
                            (GlobalFunctions.getFormByFormKey(1061) as DummyDoc).changeFormSkinNo();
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
        /// Applies the trade color scheme, then paints both splitters in the grid line color.
        /// </summary>
        public override void changeFormSkinNo()
        {
            try
            {
                GlobalFunctions.ChangeTradeControlColor((Control)this, this.UseCustomerStyle, this.IsTradeForm);
                this.splitter_classical.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                this.splitter_modern.BackColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeAndSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // 因内部会有引用本窗体。故需手动关闭防止本窗体关闭之后出现异常。

                this.BaseForm.handler.GetInstance<FormTradeClassic>()?.Close();
                // Each call closes only an instance that exists, because of the null-conditional
                // operator.
                this.BaseForm.handler.GetInstance<FormTradeModern>()?.Close();
                this.BaseForm.handler.GetInstance<FormTradeSearchContainer>()?.Close();                

                // Unsubscribing stops the shared handler from calling into this closed form on
                // later layout changes.
                this.BaseForm.handler.AfterLayoutTypeChanged -= Handler_AfterLayoutTypeChanged;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		protected override void Dispose(bool disposing)
		{
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
		}

        /// <summary>
        /// WinForms docks controls in reverse order of Controls.Add, so the classic pane takes the
        /// top, the modern pane and its default left-docked splitter take the left, and the search
        /// panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTradeAndSearch));
            this.panel_classical = new System.Windows.Forms.Panel();
            this.splitter_classical = new System.Windows.Forms.Splitter();
            this.panel_modern = new System.Windows.Forms.Panel();
            this.splitter_modern = new System.Windows.Forms.Splitter();
            this.panel_tradeSearchContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_classical
            // 
            this.panel_classical.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_classical.Location = new System.Drawing.Point(0, 0);
            this.panel_classical.Name = "panel_classical";
            this.panel_classical.Size = new System.Drawing.Size(831, 100);
            this.panel_classical.TabIndex = 2;
            this.panel_classical.VisibleChanged += new System.EventHandler(this.spc_classical_Panel1_VisibleChanged);
            // 
            // splitter_classical
            // 
            this.splitter_classical.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter_classical.Enabled = false;
            this.splitter_classical.Location = new System.Drawing.Point(0, 100);
            this.splitter_classical.Name = "splitter_classical";
            this.splitter_classical.Size = new System.Drawing.Size(831, 3);
            this.splitter_classical.TabIndex = 3;
            this.splitter_classical.TabStop = false;
            // 
            // panel_modern
            // 
            this.panel_modern.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_modern.Location = new System.Drawing.Point(0, 103);
            this.panel_modern.Name = "panel_modern";
            this.panel_modern.Size = new System.Drawing.Size(200, 339);
            this.panel_modern.TabIndex = 4;
            this.panel_modern.VisibleChanged += new System.EventHandler(this.spc_modern_Panel1_VisibleChanged);
            // 
            // splitter_modern
            // 
            this.splitter_modern.Location = new System.Drawing.Point(200, 103);
            this.splitter_modern.Name = "splitter_modern";
            this.splitter_modern.Size = new System.Drawing.Size(3, 339);
            this.splitter_modern.TabIndex = 5;
            this.splitter_modern.TabStop = false;
            // 
            // panel_tradeSearchContainer
            // 
            this.panel_tradeSearchContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tradeSearchContainer.Location = new System.Drawing.Point(203, 103);
            this.panel_tradeSearchContainer.Name = "panel_tradeSearchContainer";
            this.panel_tradeSearchContainer.Size = new System.Drawing.Size(628, 339);
            this.panel_tradeSearchContainer.TabIndex = 6;
            // 
            // FormTradeAndSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 442);
            this.Controls.Add(this.panel_tradeSearchContainer);
            this.Controls.Add(this.splitter_modern);
            this.Controls.Add(this.panel_modern);
            this.Controls.Add(this.splitter_classical);
            this.Controls.Add(this.panel_classical);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsTradeForm = true;
            this.Name = "FormTradeAndSearch";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormTradeAndSearch";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTradeAndSearch_FormClosed);
            this.Load += new System.EventHandler(this.FormTradeAndSearch_Load);
            this.Shown += new System.EventHandler(this.FormTradeAndSearch_Shown);
            this.ResumeLayout(false);
        }
	}
}
