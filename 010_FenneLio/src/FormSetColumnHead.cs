/*
 * A dialog that lets the user choose which columns of another grid are visible. On load it reads a
 * column-display config file into a two-column table of names and check boxes. The show-all and
 * hide-all buttons set every check box at once. OK rereads the same file, copies each check box
 * back onto the column entry whose name matches, and rewrites the file as UTF-8. It then asks the
 * owning grid to rebuild its columns from that file. For the year/month option file, only the
 * entries before the "up" field are listed, and each choice is mirrored onto the entry at the
 * opposite end of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using WpfPicture;
using DevExpress.XtraEditors.Repository;
using System.Data;


namespace FenneLio
{
    public class FormSetColumnHead : ZDBaseForm
    {
        /// <summary>
        /// Set by the constructor; nothing else in this class reads it.
        /// </summary>
        public int formkey;
        /// <summary>
        /// Config file that Load reads and that the OK button reads again and then overwrites.
        /// </summary>
        private String strFilePath;
        /// <summary>
        /// Grid whose columns are rebuilt from strFilePath after a successful OK.
        /// </summary>
        public DoubleBufferDataGridView dataGrid_info;
        /// <summary>
        /// This and the next two fields are filled during Load with the display names of the
        /// MarketType, code and FCommodityNo entries; they stay empty if those fields are absent.
        /// </summary>
        private String strMarketType = "";
        private String strcode = "";
        private String strFCommodityNo = "";
        private String straccountNo = "";
        /// <summary>
        /// 设置列头顺序 列显示 的构造函数
        /// </summary>
        /// <param name="intformkey"></param>
        /// <param name="filepath"></param>
        public FormSetColumnHead(int intformkey, String filepath, DoubleBufferDataGridView dg)
        {
            // Must run before the fields are assigned because it creates the grid and view that
            // the Load handler configures.
            InitializeComponent();
            formkey = intformkey;
            strFilePath = filepath;
            dataGrid_info = dg;
        }

        private void FormSetColumnHead_Load(object sender, EventArgs e)
        {
            try
            {
                
                // The view must be editable for the check-box column to accept clicks;
                // initDataGridColumnHead then locks every other column.
                this.gv_dataGridView_ColumnHead.OptionsView.ColumnAutoWidth = true;
                this.gv_dataGridView_ColumnHead.OptionsBehavior.Editable = true;
                this.gv_dataGridView_ColumnHead.OptionsBehavior.ReadOnly = false;
                this.gv_dataGridView_ColumnHead.OptionsSelection.MultiSelect = true;
                this.gv_dataGridView_ColumnHead.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
                initDataGridColumnHead();
                // With an empty path no table is bound, so the grid stays empty and the OK button
                // has nothing to check.
                if (!string.IsNullOrEmpty(strFilePath))
                {
                    List<ColumnDisplayInfo> columns = GlobalFunctions.LoadColumnDisplayData(strFilePath);
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ColumnName");
                    dt.Columns.Add("View", typeof(bool));
                    for (int j = 0; j < columns.Count(); j++)
                    {
                       DataRow dr = dt.NewRow();
                       dr[0] = columns[j].getName();
                       // Any display value other than "1", including null, shows as unchecked.
                       if (columns[j].display == "1")
                        {
                            dr[1] = true;
                        }
                        else
                        {
                            dr[1] = false;
                        }
                        if (columns[j].field == "MarketType")
                        {
                            strMarketType = columns[j].getName();
                        }else if(columns[j].field =="code")
                        {
                            strcode  = columns[j].getName();
                        }
                        else if (columns[j].field == "FCommodityNo")
                        {
                            strFCommodityNo = columns[j].getName();
                        }
                        else if (columns[j].field == "up" && strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0)
                        {
                            break;
                        }
                        dt.Rows.Add(dr);
                    }
                    this.dataGridView_ColumnHead.DataSource = dt;
                    // Hides rows with an empty name, so RowCount and row indices used by the
                    // buttons count only the rows that remain visible.
                    this.gv_dataGridView_ColumnHead.ActiveFilterString = "[ColumnName] != ''";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataGridColumnHead()
        {
            try
            {
                this.dataGridView_ColumnHead.AllowDrop = false;
                this.dataGridView_ColumnHead.Margin = new Padding(0, 0, 0, 0);
                // Builds the view's columns from a separate layout file; the code below assumes
                // the check-box column is the last one.
                gv_dataGridView_ColumnHead.InitColumns(GlobalValues.ColumnDisplayFile_Set_ColumnHead);
                RepositoryItemCheckEdit riCheckEdit = new RepositoryItemCheckEdit();
                dataGridView_ColumnHead.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { riCheckEdit });
                gv_dataGridView_ColumnHead.Columns.LastOrDefault().ColumnEdit = riCheckEdit;
                riCheckEdit.AutoHeight = false;
                riCheckEdit.Name = "repositoryItemCheckEdit1";
                // The loop stops one short of the end so only the last (check-box) column stays
                // editable.
                for (int i = 0; i < gv_dataGridView_ColumnHead.Columns.Count - 1; i++)
                {
                    gv_dataGridView_ColumnHead.Columns[i].OptionsColumn.AllowEdit = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示全部的click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_viewAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体显示全部按钮操作");
                // RowCount covers only rows that pass the empty-name filter, so filtered rows keep
                // their old value.
                for (int i = 0; i < gv_dataGridView_ColumnHead.RowCount; i++)
                {
                        gv_dataGridView_ColumnHead.SetRowCellValue(i, "View", true);
                 }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 隐藏全部的click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_HideAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体全部隐藏按钮操作");
                for (int i = 0; i < gv_dataGridView_ColumnHead.RowCount; i++)
                {
                        gv_dataGridView_ColumnHead.SetRowCellValue(i, "View", false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 确定时的click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体确定按钮操作");
                bool setflag = true;
                for (int i = 0; i < gv_dataGridView_ColumnHead.RowCount; i++)
                {
                        // A bool cell prints as "True"; a null cell would throw here, be logged,
                        // and leave the dialog open without saving.
                        if (gv_dataGridView_ColumnHead.GetRowCellValue(i, "View").ToString() == "True")
                        {
                            setflag = false;
                            break;
                        }
                }
                // Refuses to save when no column is checked, so the target grid is never left with
                // nothing to display.
                if (setflag)
                {
                    GlobalFunctions.logOperation("列" + strFilePath + "的列设置为全部隐藏了！");
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100712"));
                    return;
                }
                // Reloads from disk instead of using the bound table, so entries not shown in the
                // grid (cut off by the "up" break or with empty names) keep their stored values.
                List<ColumnDisplayInfo> columns = GlobalFunctions.LoadColumnDisplayData(strFilePath);
                // A file with more entries than visible rows means the list was cut at "up"; only
                // then is the shared option list rebuilt from scratch.
                if (strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0 && columns.Count > gv_dataGridView_ColumnHead.RowCount)
                {
                    GlobalValues.displayOptionList.Clear();
                }
                List<string> contentlist = new List<string>();
                // Header row written first; field order matches what MyToString is expected to
                // emit.
                contentlist.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");
                for (int i = 0; i < columns.Count; i++)
                {
                    for (int j = 0; j < gv_dataGridView_ColumnHead.RowCount; j++)
                    {
                        // Rows are matched by display name, not position, so duplicate names would
                        // all take the first matching row's choice.
                        if (gv_dataGridView_ColumnHead.GetRowCellValue(j, "ColumnName").ToString() == columns[i].getName())
                        {
                            if (gv_dataGridView_ColumnHead.GetRowCellValue(j, "View").ToString() == "True")
                            {
                                columns[i].display = "1";
                                // Mirrors onto the entry at the other end: with 10 entries, i = 2
                                // also sets index 7. Because the mirror index is greater than i
                                // for the first half, the copy is made before that later entry is
                                // written out.
                                if (strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0 && i <= j && columns.Count > gv_dataGridView_ColumnHead.RowCount)
                                {
                                    columns[columns.Count - 1 - i].display = columns[i].display;
                                    GlobalValues.displayOptionList.Add(columns[i].field);
                                }
                            }
                            else
                            {
                                columns[i].display = "0";
                                if (strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0 && columns.Count > gv_dataGridView_ColumnHead.RowCount)
                                {
                                    columns[columns.Count - 1 - i].display = columns[i].display;
                                }
                            }
                            // Stops at the first matching row; an entry with no match keeps the
                            // value read from the file.
                            break;
                        }
                    }
                    // Serialized after any earlier mirror write, so a mirrored value set in a
                    // previous pass is included here.
                    string strContent = columns[i].MyToString();
                    contentlist.Add(strContent);
                }
                // "up" and "down" are appended after the checked fields only when the list was
                // rebuilt above.
                if (strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") > 0 && columns.Count > gv_dataGridView_ColumnHead.RowCount)
                {
                    GlobalValues.displayOptionList.Add("up");
                    GlobalValues.displayOptionList.Add("down");
                }
                // The file is fully replaced, so the header plus one line per loaded entry becomes
                // its whole content.
                GlobalFunctions.saveFileContent_UTF8(strFilePath, contentlist); //写入文件。
                // Must follow the save, since the target grid reads its layout back from the same
                // file.
                dataGrid_info.ResplaceColumns(strFilePath);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取消的click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置列头显示窗体取消按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so this check guards against
            // disposing a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_ColumnView = new System.Windows.Forms.Panel();
            this.dataGridView_ColumnHead = new ZDGridControl();
            this.gv_dataGridView_ColumnHead = new ZDGridView();
            this.panel_ButtonList = new System.Windows.Forms.Panel();
            this.button_close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Ok = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_HideAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_viewAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_ColumnView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ColumnHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_ColumnHead)).BeginInit();
            this.panel_ButtonList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ColumnView
            // 
            this.panel_ColumnView.Controls.Add(this.dataGridView_ColumnHead);
            this.panel_ColumnView.Location = new System.Drawing.Point(3, 8);
            this.panel_ColumnView.Name = "panel_ColumnView";
            this.panel_ColumnView.Size = new System.Drawing.Size(252, 395);
            this.panel_ColumnView.TabIndex = 0;
            // 
            // dataGridView_ColumnHead
            // 
            this.dataGridView_ColumnHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ColumnHead.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_ColumnHead.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_ColumnHead.MainView = this.gv_dataGridView_ColumnHead;
            this.dataGridView_ColumnHead.Name = "dataGridView_ColumnHead";
            this.dataGridView_ColumnHead.Size = new System.Drawing.Size(252, 395);
            this.dataGridView_ColumnHead.TabIndex = 0;
            this.dataGridView_ColumnHead.UseCustomerStyle = true;
            this.dataGridView_ColumnHead.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_ColumnHead});
            // 
            // gv_dataGridView_ColumnHead
            // 
            this.gv_dataGridView_ColumnHead.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_ColumnHead.GridControl = this.dataGridView_ColumnHead;
            this.gv_dataGridView_ColumnHead.Name = "gv_dataGridView_ColumnHead";
            this.gv_dataGridView_ColumnHead.strFilePath = null;
            // 
            // panel_ButtonList
            // 
            this.panel_ButtonList.BackColor = System.Drawing.Color.Transparent;
            this.panel_ButtonList.Controls.Add(this.button_close);
            this.panel_ButtonList.Controls.Add(this.button_Ok);
            this.panel_ButtonList.Controls.Add(this.button_HideAll);
            this.panel_ButtonList.Controls.Add(this.button_viewAll);
            this.panel_ButtonList.ForeColor = System.Drawing.Color.Transparent;
            this.panel_ButtonList.Location = new System.Drawing.Point(265, 8);
            this.panel_ButtonList.Name = "panel_ButtonList";
            this.panel_ButtonList.Size = new System.Drawing.Size(108, 395);
            this.panel_ButtonList.TabIndex = 1;
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Font = new System.Drawing.Font("宋体", 9F);
            this.button_close.ForeColor = System.Drawing.Color.Black;
            this.button_close.Location = new System.Drawing.Point(15, 137);
            this.button_close.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(80, 24);
            this.button_close.TabIndex = 32;
            this.button_close.Text = "关 闭";
            this.button_close.UseCustomerStyle = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Ok.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Ok.ForeColor = System.Drawing.Color.Black;
            this.button_Ok.Location = new System.Drawing.Point(15, 107);
            this.button_Ok.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(80, 24);
            this.button_Ok.TabIndex = 31;
            this.button_Ok.Text = "确 定";
            this.button_Ok.UseCustomerStyle = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_HideAll
            // 
            this.button_HideAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_HideAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_HideAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_HideAll.ForeColor = System.Drawing.Color.Black;
            this.button_HideAll.Location = new System.Drawing.Point(15, 77);
            this.button_HideAll.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_HideAll.Name = "button_HideAll";
            this.button_HideAll.Size = new System.Drawing.Size(80, 24);
            this.button_HideAll.TabIndex = 30;
            this.button_HideAll.Text = "隐藏全部";
            this.button_HideAll.UseCustomerStyle = true;
            this.button_HideAll.Click += new System.EventHandler(this.button_HideAll_Click);
            // 
            // button_viewAll
            // 
            this.button_viewAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button_viewAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_viewAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_viewAll.ForeColor = System.Drawing.Color.Black;
            this.button_viewAll.Location = new System.Drawing.Point(15, 47);
            this.button_viewAll.Margin = new System.Windows.Forms.Padding(70, 3, 17, 3);
            this.button_viewAll.Name = "button_viewAll";
            this.button_viewAll.Size = new System.Drawing.Size(80, 24);
            this.button_viewAll.TabIndex = 29;
            this.button_viewAll.Text = "显示全部";
            this.button_viewAll.UseCustomerStyle = true;
            this.button_viewAll.Click += new System.EventHandler(this.button_viewAll_Click);
            // 
            // FormSetColumnHead
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 411);
            this.Controls.Add(this.panel_ButtonList);
            this.Controls.Add(this.panel_ColumnView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetColumnHead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置列头显示";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(FormSetColumnHead_Load);
            this.panel_ColumnView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ColumnHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_ColumnHead)).EndInit();
            this.panel_ButtonList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer container; stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_ColumnView;
        private System.Windows.Forms.Panel panel_ButtonList;
        private ZDSimpleButton button_Ok;
        private ZDSimpleButton button_HideAll;
        private ZDSimpleButton button_viewAll;
        private ZDSimpleButton button_close;
        /// <summary>
        /// Grid control bound to the DataTable built in Load.
        /// </summary>
        private ZDGridControl dataGridView_ColumnHead;
        /// <summary>
        /// View whose "ColumnName" and "View" cells the button handlers read and write by row
        /// index.
        /// </summary>
        private ZDGridView gv_dataGridView_ColumnHead;

    }
}
