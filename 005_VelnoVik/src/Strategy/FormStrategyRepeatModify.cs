/*
 * Shows the strategy combinations held in StrategyGlobalValues.StrategyRepeatList in a grid and
 * lets the user resolve a clash with an existing self-defined strategy by editing one cell, after
 * which the row is submitted again. Loading binds the grid to that shared list and subscribes to
 * OnStrategySetCallBack, and closing resets the singleton, clears the list and unsubscribes. Each
 * committed cell edit runs Import, which either reopens the row on its clashing property or raises
 * InfoHandler with a Strategy_Set request, and the callback later reports the outcome back into
 * the matching row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik.Strategy
{
    public class FormStrategyRepeatModify : DummyDoc, FormInterface
    {
        /// <summary>
        /// Cleared in FormClosing, so the next Instance access builds a new form rather than
        /// returning the closed one.
        /// </summary>
        static FormStrategyRepeatModify instance;
        private System.ComponentModel.IContainer components;
        private DoubleBufferDataGridView dgv_UpdateList;

        public static FormStrategyRepeatModify Instance {
            get {
                if (instance == null) {
                    instance = new FormStrategyRepeatModify();
                }
                return instance;
            }
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// These FormInterface members do nothing here, and GetFromKey always reports 0.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
        }

        public int GetFromKey()
        {
            return 0;
        }

        private FormStrategyRepeatModify()
        {
            InitializeComponent();
            winlanguage = GlobalValues.currentLanguage;
        }

        private void FormStrategyRepeatModify_Load(object sender, EventArgs e)
        {
            try
            {
                initDataGridView();
                dgv_UpdateList.DataSource = StrategyGlobalValues.StrategyRepeatList;
                // Unsubscribing at closing with a new delegate still works, because delegates to
                // the same method on the same instance compare equal.
                StrategyGlobalValues.OnStrategySetCallBack += new Action<object, StrategySetEventArgs>(StrategyCallbackHandle);
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategyRepeatModify_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                instance = null;
                // Clearing the shared list means a later form starts with no leftover rows.
                StrategyGlobalValues.StrategyRepeatList.Clear();
                StrategyGlobalValues.OnStrategySetCallBack -= new Action<object, StrategySetEventArgs>(StrategyCallbackHandle);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// An edit may start only on a row still marked CanEdit, and only in the column whose
        /// DataPropertyName equals CanEditPropertyName; for example, a row whose code clashed
        /// allows editing only of its fCode cell.
        /// </summary>
        private void dgv_UpdateList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The row index is used directly as the list position, because the grid is bound
                // to this same list.
                var combination = StrategyGlobalValues.StrategyRepeatList[e.RowIndex];
                if (!combination.CanEdit)
                {
                    e.Cancel = true;
                    return;
                }
                var dataPropertyName = dgv_UpdateList.Columns[e.ColumnIndex].DataPropertyName;
                if (dataPropertyName != combination.CanEditPropertyName)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Every committed change submits the whole row again, and Refresh redraws the Message and
        /// CanEdit changes made by Import.
        /// </summary>
        private void dgv_UpdateList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var combination = StrategyGlobalValues.StrategyRepeatList[e.RowIndex];
            Import(combination);
            dgv_UpdateList.Refresh();
        }

        private void initDataGridView()
        {
            try
            {
                string colsPath = GlobalValues.SelfConfigPath + "\\columns_strategy_import.cfg";
                dgv_UpdateList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                dgv_UpdateList.AllowDrop = true;
                // With auto-generation off, only the columns read from the config file are shown.
                dgv_UpdateList.AutoGenerateColumns = false;
                dgv_UpdateList.InitColumns(colsPath, false);
                dgv_UpdateList.Margin = new Padding(0, 0, 0, 0);
                dgv_UpdateList.setStyle(GlobalValues.DrabetorGe, true);
                dgv_UpdateList.VirtualMode = true;
                // Column 2 is made read-only by position, whatever the config file says.
                dgv_UpdateList.Columns[2].ReadOnly = true;
                dgv_UpdateList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The code clash is checked before the name clash, so a row that clashes on both is first
        /// sent back for a new code, and the name is checked only on the next submission.
        /// </summary>
        private void Import(StrategyCombination strategy)
        {
            try
            {
                if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == strategy.fCode) != null)
                {
                    var content = GlobalFunctions.getTxtByKey("Msg_Content_100654");
                    strategy.Message = content;
                    strategy.CanEdit = true;
                    strategy.CanEditPropertyName = "fCode";
                    return;
                }
                else if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fName == strategy.fName) != null)
                {
                    var content = GlobalFunctions.getTxtByKey("Msg_Content_100655");
                    strategy.Message = content;
                    strategy.CanEdit = true;
                    strategy.CanEditPropertyName = "fName";
                    return;
                }

                // The key joins user and code, so user "u1" with code "S01" gives "u1~S01"; it is
                // copied into every selfList item so they all carry the parent's identity.
                strategy.fKeyId = strategy.userId + "~" + strategy.fCode;
                foreach (var item in strategy.selfList)
                {
                    item.userId = strategy.userId;
                    item.fCode = strategy.fCode;
                    item.fKeyId = strategy.fKeyId;
                }

                strategy.Message = GlobalFunctions.getTxtByKey("Msg_Content_100648");

                var info = new InfoData();
                info.Info = strategy;
                info.InfoType = InfoType.Strategy_Set;
                // Subscribers receive the request, and the result comes back later through
                // StrategyCallbackHandle.
                this.InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException(ex);
            }
        }

        private void StrategyCallbackHandle(object sender, StrategySetEventArgs args)
        {
            try
            {
                // Results are matched to rows by fKeyId, and results for strategies that are not
                // in this list are ignored.
                var item = StrategyGlobalValues.StrategyRepeatList.FirstOrDefault(x => x.fKeyId == args.Strategy.fKeyId);
                if (item == null)
                {
                    return;
                }
                if (args.Success)
                {
                    var content = GlobalFunctions.getTxtByKey("Msg_Content_100656");
                    // On success the row is locked so it cannot be edited again, while on failure
                    // it stays editable and shows the returned message, with no refresh.
                    item.CanEdit = false;
                    item.Message = content;
                    dgv_UpdateList.Refresh();
                }
                else
                {
                    item.Message = args.Message;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base class handles the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgv_UpdateList = new BaseLib.DoubleBufferDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UpdateList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_UpdateList
            // 
            this.dgv_UpdateList.brush_back_data = System.Drawing.Color.Empty;
            this.dgv_UpdateList.brush_font_data = System.Drawing.Color.Empty;
            this.dgv_UpdateList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_UpdateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_UpdateList.Font = new System.Drawing.Font("宋体", 9F);
            this.dgv_UpdateList.Location = new System.Drawing.Point(0, 4);
            this.dgv_UpdateList.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_UpdateList.Name = "dgv_UpdateList";
            this.dgv_UpdateList.RowTemplate.Height = 23;
            this.dgv_UpdateList.Size = new System.Drawing.Size(859, 381);
            this.dgv_UpdateList.TabIndex = 2;
            this.dgv_UpdateList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_UpdateList_CellBeginEdit);
            this.dgv_UpdateList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_UpdateList_CellValueChanged);
            // 
            // FormStrategyRepeatModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 385);
            this.Controls.Add(this.dgv_UpdateList);
            this.Name = "FormStrategyRepeatModify";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormStrategyRepeatModify";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategyRepeatModify_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategyRepeatModify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UpdateList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
