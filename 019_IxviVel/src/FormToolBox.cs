/*
 * Shows a tool-box window: a grid of tool buttons in three sections, each section under a coloured
 * header panel. Clicking an enabled button raises InfoHandler with the button's three-digit code.
 * Double-clicking an enabled button pins it by appending a SelfToolInfo to
 * GlobalValues.SelfToolSetList and asking the main form to redraw its own tool list. The Load
 * handler tints each button from GlobalValues.currentSkinNo, from its group digit and from whether
 * it is already pinned. It then collapses one grid row and calls setNoOpenMenuButton last, which
 * greys out a fixed set of buttons and detaches their handlers. Both handlers and the Load loop
 * rely on every button being named "ToolMenuItem_" followed by three digits.
 */
namespace IxviVel
{
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.Properties;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormToolBox : DummyDoc, FormInterface
    {
        /// <summary>
        /// Owning main form. The double-click handler calls its initShowSelfToolList, so the
        /// creator must assign this field before the user can pin a tool.
        /// </summary>
        public FormMain main;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts at -1 and changes only through setAddKey; nothing else in this class reads it.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Backing field for winBackImage. Write through the property so that a background change
        /// triggers a repaint.
        /// </summary>
        private System.Drawing.Image WinBackImage;
        private System.Windows.Forms.Panel panel_dataInfo;
        private System.Windows.Forms.Panel panel_Item;
        private System.Windows.Forms.Panel panel_NewsInfo;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.Label label_dataInfo;
        private System.Windows.Forms.Label label_NewsInfo;
        private System.Windows.Forms.Label label_tradeTitle;
        private System.Windows.Forms.PictureBox pictureBox_market;
        private System.Windows.Forms.PictureBox pictureBox_info;
        private System.Windows.Forms.PictureBox pictureBox_trade;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_toolBox;
        /// <summary>
        /// Name pattern matters: "ToolMenuItem_" is 13 characters, so Substring(13, 1) gives the
        /// group digit and Split('_')[1] gives the code. For example, "ToolMenuItem_105" gives
        /// group "1" and code "105".
        /// </summary>
        private ZDUserToolBotton ToolMenuItem_001;
        private ZDUserToolBotton ToolMenuItem_002;
        private ZDUserToolBotton ToolMenuItem_003;
        private ZDUserToolBotton ToolMenuItem_004;
        private ZDUserToolBotton ToolMenuItem_005;
        private ZDUserToolBotton ToolMenuItem_006;
        private ZDUserToolBotton ToolMenuItem_007;
        private ZDUserToolBotton ToolMenuItem_008;
        private ZDUserToolBotton ToolMenuItem_009;
        private ZDUserToolBotton ToolMenuItem_010;
        private ZDUserToolBotton ToolMenuItem_011;
        private ZDUserToolBotton ToolMenuItem_101;
        private ZDUserToolBotton ToolMenuItem_102;
        private ZDUserToolBotton ToolMenuItem_103;
        private ZDUserToolBotton ToolMenuItem_104;
        private ZDUserToolBotton ToolMenuItem_105;
        private ZDUserToolBotton ToolMenuItem_106;
        private ZDUserToolBotton ToolMenuItem_107;
        private ZDUserToolBotton ToolMenuItem_201;
        private ZDUserToolBotton ToolMenuItem_202;
        private ZDUserToolBotton ToolMenuItem_203;
        private ZDUserToolBotton ToolMenuItem_204;
        private ZDUserToolBotton ToolMenuItem_205;
        private ZDUserToolBotton ToolMenuItem_206;
        /// <summary>
        /// Sits in the top row's panel; no click handler is attached to it here.
        /// </summary>
        private ZDButton zdButton_All;

        /// <summary>
        /// Raised directly, with no null check, from the click handler. With no subscriber the call
        /// throws, and the handler's catch logs the exception.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Language and background are taken from GlobalValues after the controls exist. Because
        /// the setter compares against the initial null field, a non-null global background
        /// repaints the form at once.
        /// </summary>
        public FormToolBox()
        {
            this.InitializeComponent();
            base.winlanguage = GlobalValues.currentLanguage;
            this.winBackImage = GlobalValues.background;
        }

        /// <summary>
        /// Called from any thread. Off the UI thread it queues the inherited ChangeLanguageDelegate
        /// with BeginInvoke and returns without waiting; on the UI thread it relabels the form
        /// directly. Failures are logged, not rethrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(this.ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike the language change, this marshals with the blocking Invoke, so a worker-thread
        /// caller waits until the background has been applied.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action(() =>
                    {
                        GlobalFunctions.changeFormBackGround(this);
                    }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once when the form loads. It restyles headers and buttons from the current global
        /// skin, then disables the buttons whose features are not offered. Any exception is logged,
        /// and the form stays with whatever styling was applied up to that point.
        /// </summary>
        private void FormToolBox_Load(object sender, EventArgs e)
        {
            try
            {
                // Reset for each control, so one button's pinned state never carries over to the
                // next.
                bool isPinned = false;
                string groupDigit = "0";
                this.panel_trade.BackColor = GlobalValues.MainMenuBackColor;
                this.panel_dataInfo.BackColor = GlobalValues.MainMenuBackColor;
                this.panel_NewsInfo.BackColor = GlobalValues.MainMenuBackColor;
                this.label_tradeTitle.ForeColor = GlobalValues.MainMenuFontColor;
                this.label_dataInfo.ForeColor = GlobalValues.MainMenuFontColor;
                this.label_NewsInfo.ForeColor = GlobalValues.MainMenuFontColor;
                this.pictureBox_trade.Image = GlobalValues.Trade;
                this.pictureBox_market.Image = GlobalValues.Market;
                this.pictureBox_info.Image = GlobalValues.News;
                // Walks every cell control of the grid. The header panels and the top panel are
                // not ZDUserToolBotton and are skipped.
                foreach (System.Windows.Forms.Control control in this.tableLayoutPanel_toolBox.Controls)
                {
                    isPinned = false;
                    if (control is ZDUserToolBotton)
                    {
                        ZDUserToolBotton botton = control as ZDUserToolBotton;
                        // A button counts as pinned when any saved entry's toolName equals the
                        // button's full control name; the search stops at the first match.
                        if (GlobalValues.SelfToolSetList.Count > 0)
                        {
                            for (int j = 0; j < GlobalValues.SelfToolSetList.Count; j++)
                            {
                                if (control.Name == GlobalValues.SelfToolSetList[j].toolName)
                                {
                                    isPinned = true;
                                    break;
                                }
                            }
                        }
                        // Group digit taken from index 13 of the name: "0" for the first section,
                        // "1" for the second, "2" for the third.
                        groupDigit = botton.Name.Substring(13, 1);
                        // Skins 3 and 4 have their own image sets and palettes; every other skin
                        // number falls to the last branch.
                        if (GlobalValues.currentSkinNo == 3)
                        {
                            if (isPinned)
                            {
                                botton.Image = GlobalResources.toolbackL_Add;
                            }
                            else
                            {
                                botton.Image = GlobalResources.toolbackL;
                            }
                            // Each group gets its own fill colour. getHtmlColor receives a
                            // fallback colour with each hex string. A digit outside 0–2 leaves the
                            // designer's SelfColor in place.
                            if (groupDigit == "0")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#95DBFB", Color.LightBlue);
                            }
                            else if (groupDigit == "1")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#B4D7F8", Color.RoyalBlue);
                            }
                            else if (groupDigit == "2")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#B8BDEC", Color.LightGray);
                            }
                        }
                        else if (GlobalValues.currentSkinNo == 4)
                        {
                            if (isPinned)
                            {
                                botton.Image = GlobalResources.toolbacksakura_Add;
                            }
                            else
                            {
                                botton.Image = GlobalResources.toolbackLsakura_Add;
                            }
                            if (groupDigit == "0")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#E6B3CD", Color.LightBlue);
                            }
                            else if (groupDigit == "1")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#D37DA9", Color.RoyalBlue);
                            }
                            else if (groupDigit == "2")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#DF486B", Color.LightGray);
                            }
                        }
                        else
                        {
                            // Default skin: pinned buttons get the "_Add" background and unpinned
                            // ones the plain background.
                            if (isPinned)
                            {
                                botton.Image = GlobalResources.toolback_Add;
                            }
                            else
                            {
                                botton.Image = GlobalResources.toolback;
                            }
                            if (groupDigit == "0")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#535d81", Color.Brown);
                            }
                            else if (groupDigit == "1")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#7B5F3A", Color.Wheat);
                            }
                            else if (groupDigit == "2")
                            {
                                botton.SelfColor = GlobalFunctions.getHtmlColor("#335E86", Color.LightGreen);
                            }
                        }
                    }
                }
                // Row 9 holds only ToolMenuItem_102, which the designer already hides. Zeroing the
                // row and shrinking the form by 26 pixels closes the gap it would leave.
                this.tableLayoutPanel_toolBox.RowStyles[9].Height = 0f;
                ((System.Windows.Forms.Control)(this)).Height = ((System.Windows.Forms.Control)(this)).Height - 26;
                // Must run after the loop above, because it overwrites the image, colour and state
                // that the loop gave the unavailable buttons.
                this.setNoOpenMenuButton();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the layout: three 84-pixel columns; row 0 holds the top panel; rows 1, 6 and 10
        /// hold header panels spanning three columns; rows 2–5, 7–9 and 11–12 hold the buttons.
        /// Each button gets its own click, highlight and normal colour tables, and is wired to the
        /// shared Click and DoubleClick handlers. setNoOpenMenuButton later removes those same
        /// handler methods.
        /// </summary>
        private void InitializeComponent()
        {
            BaseLib.ZDUserToolBotton.RenderColorTable table = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table2 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FormToolBox));
            BaseLib.ZDUserToolBotton.RenderColorTable table3 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table4 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table5 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table6 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table7 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table8 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table9 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table10 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table11 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table12 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table13 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table14 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table15 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table16 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table17 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table18 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table19 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table20 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table21 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table22 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table23 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table24 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table25 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table26 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table27 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table28 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table29 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table30 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table31 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table32 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table33 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table34 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table35 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table36 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table37 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table38 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table39 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table40 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table41 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table42 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table43 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table44 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table45 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table46 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table47 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table48 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table49 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table50 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table51 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table52 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table53 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table54 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table55 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table56 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table57 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table58 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table59 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table60 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table61 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table62 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table63 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table64 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table65 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table66 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table67 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table68 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table69 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table70 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table71 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            BaseLib.ZDUserToolBotton.RenderColorTable table72 = new BaseLib.ZDUserToolBotton.RenderColorTable();
            this.tableLayoutPanel_toolBox = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Item = new System.Windows.Forms.Panel();
            this.zdButton_All = new ZDButton();
            this.panel_trade = new System.Windows.Forms.Panel();
            this.label_tradeTitle = new System.Windows.Forms.Label();
            this.pictureBox_trade = new System.Windows.Forms.PictureBox();
            this.panel_dataInfo = new System.Windows.Forms.Panel();
            this.label_dataInfo = new System.Windows.Forms.Label();
            this.pictureBox_market = new System.Windows.Forms.PictureBox();
            this.panel_NewsInfo = new System.Windows.Forms.Panel();
            this.label_NewsInfo = new System.Windows.Forms.Label();
            this.pictureBox_info = new System.Windows.Forms.PictureBox();
            this.ToolMenuItem_003 = new ZDUserToolBotton();
            this.ToolMenuItem_005 = new ZDUserToolBotton();
            this.ToolMenuItem_004 = new ZDUserToolBotton();
            this.ToolMenuItem_007 = new ZDUserToolBotton();
            this.ToolMenuItem_009 = new ZDUserToolBotton();
            this.ToolMenuItem_010 = new ZDUserToolBotton();
            this.ToolMenuItem_008 = new ZDUserToolBotton();
            this.ToolMenuItem_101 = new ZDUserToolBotton();
            this.ToolMenuItem_201 = new ZDUserToolBotton();
            this.ToolMenuItem_002 = new ZDUserToolBotton();
            this.ToolMenuItem_001 = new ZDUserToolBotton();
            this.ToolMenuItem_202 = new ZDUserToolBotton();
            this.ToolMenuItem_011 = new ZDUserToolBotton();
            this.ToolMenuItem_006 = new ZDUserToolBotton();
            this.ToolMenuItem_103 = new ZDUserToolBotton();
            this.ToolMenuItem_106 = new ZDUserToolBotton();
            this.ToolMenuItem_105 = new ZDUserToolBotton();
            this.ToolMenuItem_104 = new ZDUserToolBotton();
            this.ToolMenuItem_107 = new ZDUserToolBotton();
            this.ToolMenuItem_102 = new ZDUserToolBotton();
            this.ToolMenuItem_205 = new ZDUserToolBotton();
            this.ToolMenuItem_204 = new ZDUserToolBotton();
            this.ToolMenuItem_206 = new ZDUserToolBotton();
            this.ToolMenuItem_203 = new ZDUserToolBotton();
            this.tableLayoutPanel_toolBox.SuspendLayout();
            this.panel_Item.SuspendLayout();
            this.panel_trade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_trade)).BeginInit();
            this.panel_dataInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_market)).BeginInit();
            this.panel_NewsInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_toolBox
            // 
            this.tableLayoutPanel_toolBox.ColumnCount = 4;
            this.tableLayoutPanel_toolBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel_toolBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel_toolBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel_toolBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_toolBox.Controls.Add(this.panel_Item, 0, 0);
            this.tableLayoutPanel_toolBox.Controls.Add(this.panel_trade, 0, 1);
            this.tableLayoutPanel_toolBox.Controls.Add(this.panel_dataInfo, 0, 6);
            this.tableLayoutPanel_toolBox.Controls.Add(this.panel_NewsInfo, 0, 10);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_003, 2, 2);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_005, 0, 3);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_004, 2, 3);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_007, 0, 4);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_009, 1, 4);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_010, 2, 4);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_008, 0, 5);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_101, 0, 7);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_201, 0, 11);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_002, 1, 2);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_001, 0, 2);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_202, 1, 11);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_011, 1, 3);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_006, 1, 5);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_103, 1, 7);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_106, 2, 7);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_105, 2, 8);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_104, 1, 8);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_107, 0, 8);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_102, 0, 9);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_205, 2, 11);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_204, 1, 12);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_206, 0, 12);
            this.tableLayoutPanel_toolBox.Controls.Add(this.ToolMenuItem_203, 2, 12);
            this.tableLayoutPanel_toolBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_toolBox.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_toolBox.Name = "tableLayoutPanel_toolBox";
            this.tableLayoutPanel_toolBox.RowCount = 14;
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel_toolBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_toolBox.Size = new System.Drawing.Size(254, 324);
            this.tableLayoutPanel_toolBox.TabIndex = 0;
            // 
            // panel_Item
            // 
            this.tableLayoutPanel_toolBox.SetColumnSpan(this.panel_Item, 3);
            this.panel_Item.Controls.Add(this.zdButton_All);
            this.panel_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Item.Location = new System.Drawing.Point(0, 0);
            this.panel_Item.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Item.Name = "panel_Item";
            this.panel_Item.Size = new System.Drawing.Size(252, 26);
            this.panel_Item.TabIndex = 1;
            // 
            // zdButton_All
            // 
            this.zdButton_All.alpha = 0xff;
            this.zdButton_All.arc = 2;
            this.zdButton_All.BorderColor = System.Drawing.Color.Silver;
            this.zdButton_All.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_All.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdButton_All.Location = new System.Drawing.Point(0, 0);
            this.zdButton_All.Margin = new System.Windows.Forms.Padding(0);
            this.zdButton_All.Name = "zdButton_All";
            this.zdButton_All.needDrawXuXian = false;
            this.zdButton_All.Size = new System.Drawing.Size(43, 26);
            this.zdButton_All.TabIndex = 0;
            this.zdButton_All.Text = "全部";
            this.zdButton_All.UseVisualStyleBackColor = true;
            // 
            // panel_trade
            // 
            this.panel_trade.BackColor = System.Drawing.Color.FromArgb(0x1f, 0x71, 0xcd);
            this.tableLayoutPanel_toolBox.SetColumnSpan(this.panel_trade, 3);
            this.panel_trade.Controls.Add(this.label_tradeTitle);
            this.panel_trade.Controls.Add(this.pictureBox_trade);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade.ForeColor = System.Drawing.Color.Silver;
            this.panel_trade.Location = new System.Drawing.Point(0, 0x1a);
            this.panel_trade.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Size = new System.Drawing.Size(0xfc, 0x18);
            this.panel_trade.TabIndex = 2;
            // 
            // label_tradeTitle
            // 
            this.label_tradeTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_tradeTitle.Location = new System.Drawing.Point(0x14, 1);
            this.label_tradeTitle.Name = "label_tradeTitle";
            this.label_tradeTitle.Size = new System.Drawing.Size(100, 0x16);
            this.label_tradeTitle.TabIndex = 1;
            this.label_tradeTitle.Text = "交易功能";
            this.label_tradeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_trade
            // 
            this.pictureBox_trade.Image = (System.Drawing.Image)(manager.GetObject("pictureBox_trade.Image"));
            this.pictureBox_trade.Location = new System.Drawing.Point(1, 4);
            this.pictureBox_trade.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_trade.Name = "pictureBox_trade";
            this.pictureBox_trade.Size = new System.Drawing.Size(0x10, 0x10);
            this.pictureBox_trade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_trade.TabIndex = 0;
            this.pictureBox_trade.TabStop = false;
            // 
            // panel_dataInfo
            // 
            this.panel_dataInfo.BackColor = System.Drawing.Color.FromArgb(0x1f, 0x71, 0xcd);
            this.tableLayoutPanel_toolBox.SetColumnSpan(this.panel_dataInfo, 3);
            this.panel_dataInfo.Controls.Add(this.label_dataInfo);
            this.panel_dataInfo.Controls.Add(this.pictureBox_market);
            this.panel_dataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_dataInfo.Location = new System.Drawing.Point(0, 0x92);
            this.panel_dataInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_dataInfo.Name = "panel_dataInfo";
            this.panel_dataInfo.Size = new System.Drawing.Size(0xfc, 0x18);
            this.panel_dataInfo.TabIndex = 13;
            // 
            // label_dataInfo
            // 
            this.label_dataInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_dataInfo.Location = new System.Drawing.Point(0x14, 1);
            this.label_dataInfo.Name = "label_dataInfo";
            this.label_dataInfo.Size = new System.Drawing.Size(100, 0x16);
            this.label_dataInfo.TabIndex = 1;
            this.label_dataInfo.Text = "市场信息";
            this.label_dataInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_market
            // 
            this.pictureBox_market.Image = (System.Drawing.Image)(manager.GetObject("pictureBox_market.Image"));
            this.pictureBox_market.Location = new System.Drawing.Point(1, 4);
            this.pictureBox_market.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_market.Name = "pictureBox_market";
            this.pictureBox_market.Size = new System.Drawing.Size(0x10, 0x10);
            this.pictureBox_market.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_market.TabIndex = 0;
            this.pictureBox_market.TabStop = false;
            // 
            // panel_NewsInfo
            // 
            this.panel_NewsInfo.BackColor = System.Drawing.Color.FromArgb(0x1f, 0x71, 0xcd);
            this.tableLayoutPanel_toolBox.SetColumnSpan(this.panel_NewsInfo, 3);
            this.panel_NewsInfo.Controls.Add(this.label_NewsInfo);
            this.panel_NewsInfo.Controls.Add(this.pictureBox_info);
            this.panel_NewsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NewsInfo.Location = new System.Drawing.Point(0, 0xf2);
            this.panel_NewsInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panel_NewsInfo.Name = "panel_NewsInfo";
            this.panel_NewsInfo.Size = new System.Drawing.Size(0xfc, 0x18);
            this.panel_NewsInfo.TabIndex = 14;
            // 
            // label_NewsInfo
            // 
            this.label_NewsInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_NewsInfo.Location = new System.Drawing.Point(0x14, 1);
            this.label_NewsInfo.Name = "label_NewsInfo";
            this.label_NewsInfo.Size = new System.Drawing.Size(100, 0x16);
            this.label_NewsInfo.TabIndex = 1;
            this.label_NewsInfo.Text = "资讯信息";
            this.label_NewsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_info
            // 
            this.pictureBox_info.Image = (System.Drawing.Image)(manager.GetObject("pictureBox_info.Image"));
            this.pictureBox_info.Location = new System.Drawing.Point(1, 4);
            this.pictureBox_info.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_info.Name = "pictureBox_info";
            this.pictureBox_info.Size = new System.Drawing.Size(0x10, 0x10);
            this.pictureBox_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_info.TabIndex = 0;
            this.pictureBox_info.TabStop = false;
            // 
            // ToolMenuItem_003
            // 
            this.ToolMenuItem_003.BorderColor = System.Drawing.Color.DarkGray;
            table.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table.Scale = 0.3f;
            table.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_003.ClickColorTable = table;
            this.ToolMenuItem_003.CornerRadius = 2f;
            this.ToolMenuItem_003.ForeColor = System.Drawing.Color.WhiteSmoke;
            table2.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table2.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table2.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table2.Scale = 0.3f;
            table2.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table2.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_003.HighlightColorTable = table2;
            this.ToolMenuItem_003.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_003.Image"));
            this.ToolMenuItem_003.Location = new System.Drawing.Point(0xad, 0x35);
            this.ToolMenuItem_003.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_003.Name = "ToolMenuItem_003";
            table3.BorderColor = System.Drawing.Color.Brown;
            table3.BottomEnd = System.Drawing.Color.RosyBrown;
            table3.BottomStart = System.Drawing.Color.Brown;
            table3.Scale = 0.3f;
            table3.TopEnd = System.Drawing.Color.RosyBrown;
            table3.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_003.NomalColorTable = table3;
            this.ToolMenuItem_003.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_003.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_003.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_003.TabIndex = 0x11;
            this.ToolMenuItem_003.Text = "点价";
            this.ToolMenuItem_003.UseVisualStyleBackColor = true;
            this.ToolMenuItem_003.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_003.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_005
            // 
            this.ToolMenuItem_005.BorderColor = System.Drawing.Color.DarkGray;
            table4.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table4.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table4.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table4.Scale = 0.3f;
            table4.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table4.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_005.ClickColorTable = table4;
            this.ToolMenuItem_005.CornerRadius = 2f;
            this.ToolMenuItem_005.ForeColor = System.Drawing.Color.WhiteSmoke;
            table5.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table5.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table5.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table5.Scale = 0.3f;
            table5.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table5.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_005.HighlightColorTable = table5;
            this.ToolMenuItem_005.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_005.Image"));
            this.ToolMenuItem_005.Location = new System.Drawing.Point(5, 0x4d);
            this.ToolMenuItem_005.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_005.Name = "ToolMenuItem_005";
            table6.BorderColor = System.Drawing.Color.Brown;
            table6.BottomEnd = System.Drawing.Color.RosyBrown;
            table6.BottomStart = System.Drawing.Color.Brown;
            table6.Scale = 0.3f;
            table6.TopEnd = System.Drawing.Color.RosyBrown;
            table6.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_005.NomalColorTable = table6;
            this.ToolMenuItem_005.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_005.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_005.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_005.TabIndex = 0x12;
            this.ToolMenuItem_005.Text = "画线";
            this.ToolMenuItem_005.UseVisualStyleBackColor = true;
            this.ToolMenuItem_005.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_005.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_004
            // 
            this.ToolMenuItem_004.BorderColor = System.Drawing.Color.DarkGray;
            table7.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table7.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table7.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table7.Scale = 0.3f;
            table7.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table7.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_004.ClickColorTable = table7;
            this.ToolMenuItem_004.CornerRadius = 2f;
            this.ToolMenuItem_004.ForeColor = System.Drawing.Color.WhiteSmoke;
            table8.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table8.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table8.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table8.Scale = 0.3f;
            table8.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table8.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_004.HighlightColorTable = table8;
            this.ToolMenuItem_004.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_004.Image"));
            this.ToolMenuItem_004.Location = new System.Drawing.Point(0xad, 0x4d);
            this.ToolMenuItem_004.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_004.Name = "ToolMenuItem_004";
            table9.BorderColor = System.Drawing.Color.Brown;
            table9.BottomEnd = System.Drawing.Color.RosyBrown;
            table9.BottomStart = System.Drawing.Color.Brown;
            table9.Scale = 0.3f;
            table9.TopEnd = System.Drawing.Color.RosyBrown;
            table9.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_004.NomalColorTable = table9;
            this.ToolMenuItem_004.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_004.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_004.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_004.TabIndex = 20;
            this.ToolMenuItem_004.Text = "便捷";
            this.ToolMenuItem_004.UseVisualStyleBackColor = true;
            this.ToolMenuItem_004.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_004.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_007
            // 
            this.ToolMenuItem_007.BorderColor = System.Drawing.Color.DarkGray;
            table10.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table10.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table10.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table10.Scale = 0.3f;
            table10.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table10.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_007.ClickColorTable = table10;
            this.ToolMenuItem_007.CornerRadius = 2f;
            this.ToolMenuItem_007.ForeColor = System.Drawing.Color.WhiteSmoke;
            table11.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table11.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table11.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table11.Scale = 0.3f;
            table11.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table11.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_007.HighlightColorTable = table11;
            this.ToolMenuItem_007.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_007.Image"));
            this.ToolMenuItem_007.Location = new System.Drawing.Point(5, 0x65);
            this.ToolMenuItem_007.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_007.Name = "ToolMenuItem_007";
            table12.BorderColor = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table12.BottomEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table12.BottomStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table12.Scale = 0.3f;
            table12.TopEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table12.TopStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            this.ToolMenuItem_007.NomalColorTable = table12;
            this.ToolMenuItem_007.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_007.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_007.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_007.TabIndex = 0x15;
            this.ToolMenuItem_007.Text = "条件单";
            this.ToolMenuItem_007.UseVisualStyleBackColor = true;
            this.ToolMenuItem_007.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_007.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_009
            // 
            this.ToolMenuItem_009.BorderColor = System.Drawing.Color.DarkGray;
            table13.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table13.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table13.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table13.Scale = 0.3f;
            table13.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table13.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_009.ClickColorTable = table13;
            this.ToolMenuItem_009.CornerRadius = 2f;
            this.ToolMenuItem_009.ForeColor = System.Drawing.Color.WhiteSmoke;
            table14.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table14.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table14.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table14.Scale = 0.3f;
            table14.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table14.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_009.HighlightColorTable = table14;
            this.ToolMenuItem_009.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_009.Image"));
            this.ToolMenuItem_009.Location = new System.Drawing.Point(0x59, 0x65);
            this.ToolMenuItem_009.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_009.Name = "ToolMenuItem_009";
            table15.BorderColor = System.Drawing.Color.Brown;
            table15.BottomEnd = System.Drawing.Color.RosyBrown;
            table15.BottomStart = System.Drawing.Color.Brown;
            table15.Scale = 0.3f;
            table15.TopEnd = System.Drawing.Color.RosyBrown;
            table15.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_009.NomalColorTable = table15;
            this.ToolMenuItem_009.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_009.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_009.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_009.TabIndex = 0x16;
            this.ToolMenuItem_009.Text = "策略";
            this.ToolMenuItem_009.UseVisualStyleBackColor = true;
            this.ToolMenuItem_009.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_009.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_010
            // 
            this.ToolMenuItem_010.BorderColor = System.Drawing.Color.DarkGray;
            table16.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table16.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table16.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table16.Scale = 0.3f;
            table16.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table16.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_010.ClickColorTable = table16;
            this.ToolMenuItem_010.CornerRadius = 2f;
            this.ToolMenuItem_010.ForeColor = System.Drawing.Color.WhiteSmoke;
            table17.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table17.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table17.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table17.Scale = 0.3f;
            table17.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table17.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_010.HighlightColorTable = table17;
            this.ToolMenuItem_010.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_010.Image"));
            this.ToolMenuItem_010.Location = new System.Drawing.Point(0xad, 0x65);
            this.ToolMenuItem_010.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_010.Name = "ToolMenuItem_010";
            table18.BorderColor = System.Drawing.Color.Brown;
            table18.BottomEnd = System.Drawing.Color.RosyBrown;
            table18.BottomStart = System.Drawing.Color.Brown;
            table18.Scale = 0.3f;
            table18.TopEnd = System.Drawing.Color.RosyBrown;
            table18.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_010.NomalColorTable = table18;
            this.ToolMenuItem_010.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_010.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_010.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_010.TabIndex = 0x17;
            this.ToolMenuItem_010.Text = "全键盘";
            this.ToolMenuItem_010.UseVisualStyleBackColor = true;
            this.ToolMenuItem_010.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_010.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_008
            // 
            this.ToolMenuItem_008.BorderColor = System.Drawing.Color.DarkGray;
            table19.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table19.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table19.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table19.Scale = 0.3f;
            table19.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table19.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_008.ClickColorTable = table19;
            this.ToolMenuItem_008.CornerRadius = 2f;
            this.ToolMenuItem_008.ForeColor = System.Drawing.Color.WhiteSmoke;
            table20.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table20.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table20.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table20.Scale = 0.3f;
            table20.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table20.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_008.HighlightColorTable = table20;
            this.ToolMenuItem_008.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_008.Image"));
            this.ToolMenuItem_008.Location = new System.Drawing.Point(5, 0x7d);
            this.ToolMenuItem_008.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_008.Name = "ToolMenuItem_008";
            table21.BorderColor = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table21.BottomEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table21.BottomStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table21.Scale = 0.3f;
            table21.TopEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table21.TopStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            this.ToolMenuItem_008.NomalColorTable = table21;
            this.ToolMenuItem_008.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_008.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_008.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_008.TabIndex = 0x18;
            this.ToolMenuItem_008.Text = "止盈损";
            this.ToolMenuItem_008.UseVisualStyleBackColor = true;
            this.ToolMenuItem_008.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_008.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_101
            // 
            this.ToolMenuItem_101.BorderColor = System.Drawing.Color.DarkGray;
            table22.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table22.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table22.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table22.Scale = 0.3f;
            table22.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table22.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_101.ClickColorTable = table22;
            this.ToolMenuItem_101.CornerRadius = 2f;
            this.ToolMenuItem_101.ForeColor = System.Drawing.Color.WhiteSmoke;
            table23.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table23.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table23.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table23.Scale = 0.3f;
            table23.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table23.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_101.HighlightColorTable = table23;
            this.ToolMenuItem_101.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_101.Image"));
            this.ToolMenuItem_101.Location = new System.Drawing.Point(5, 0xad);
            this.ToolMenuItem_101.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_101.Name = "ToolMenuItem_101";
            table24.BorderColor = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table24.BottomEnd = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table24.BottomStart = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table24.Scale = 0.3f;
            table24.TopEnd = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table24.TopStart = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            this.ToolMenuItem_101.NomalColorTable = table24;
            this.ToolMenuItem_101.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_101.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_101.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_101.TabIndex = 0x19;
            this.ToolMenuItem_101.Text = "所有";
            this.ToolMenuItem_101.UseVisualStyleBackColor = true;
            this.ToolMenuItem_101.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_101.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_201
            // 
            this.ToolMenuItem_201.BorderColor = System.Drawing.Color.DarkGray;
            table25.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table25.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table25.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table25.Scale = 0.3f;
            table25.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table25.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_201.ClickColorTable = table25;
            this.ToolMenuItem_201.CornerRadius = 2f;
            this.ToolMenuItem_201.ForeColor = System.Drawing.Color.WhiteSmoke;
            table26.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table26.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table26.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table26.Scale = 0.3f;
            table26.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table26.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_201.HighlightColorTable = table26;
            this.ToolMenuItem_201.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_201.Image"));
            this.ToolMenuItem_201.Location = new System.Drawing.Point(5, 0x10d);
            this.ToolMenuItem_201.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_201.Name = "ToolMenuItem_201";
            table27.BorderColor = System.Drawing.Color.FromArgb(0x33, 0x5e, 0x86);
            table27.BottomEnd = System.Drawing.Color.FromArgb(0x33, 0x5e, 0x86);
            table27.BottomStart = System.Drawing.Color.FromArgb(0x33, 0x5e, 0x86);
            table27.Scale = 0.3f;
            table27.TopEnd = System.Drawing.Color.FromArgb(0x33, 0x5e, 0x86);
            table27.TopStart = System.Drawing.Color.FromArgb(0x33, 0x5e, 0x86);
            this.ToolMenuItem_201.NomalColorTable = table27;
            this.ToolMenuItem_201.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_201.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_201.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_201.TabIndex = 30;
            this.ToolMenuItem_201.Text = "日历";
            this.ToolMenuItem_201.UseVisualStyleBackColor = true;
            this.ToolMenuItem_201.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_201.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_002
            // 
            this.ToolMenuItem_002.BorderColor = System.Drawing.Color.DarkGray;
            table28.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table28.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table28.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table28.Scale = 0.3f;
            table28.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table28.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_002.ClickColorTable = table28;
            this.ToolMenuItem_002.CornerRadius = 2f;
            this.ToolMenuItem_002.ForeColor = System.Drawing.Color.WhiteSmoke;
            table29.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table29.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table29.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table29.Scale = 0.3f;
            table29.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table29.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_002.HighlightColorTable = table29;
            this.ToolMenuItem_002.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_002.Image"));
            this.ToolMenuItem_002.Location = new System.Drawing.Point(0x59, 0x35);
            this.ToolMenuItem_002.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_002.Name = "ToolMenuItem_002";
            table30.BorderColor = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table30.BottomEnd = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table30.BottomStart = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table30.Scale = 0.3f;
            table30.TopEnd = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table30.TopStart = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            this.ToolMenuItem_002.NomalColorTable = table30;
            this.ToolMenuItem_002.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_002.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_002.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_002.TabIndex = 15;
            this.ToolMenuItem_002.Text = "现代";
            this.ToolMenuItem_002.UseVisualStyleBackColor = true;
            this.ToolMenuItem_002.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_002.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_001
            // 
            this.ToolMenuItem_001.BorderColor = System.Drawing.Color.DarkGray;
            table31.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table31.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table31.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table31.Scale = 0.3f;
            table31.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table31.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_001.ClickColorTable = table31;
            this.ToolMenuItem_001.CornerRadius = 2f;
            this.ToolMenuItem_001.ForeColor = System.Drawing.Color.WhiteSmoke;
            table32.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table32.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table32.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table32.Scale = 0.3f;
            table32.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table32.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_001.HighlightColorTable = table32;
            this.ToolMenuItem_001.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_001.Image"));
            this.ToolMenuItem_001.Location = new System.Drawing.Point(5, 0x35);
            this.ToolMenuItem_001.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_001.Name = "ToolMenuItem_001";
            table33.BorderColor = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table33.BottomEnd = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table33.BottomStart = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table33.Scale = 0.3f;
            table33.TopEnd = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            table33.TopStart = System.Drawing.Color.FromArgb(0x68, 0x31, 0x31);
            this.ToolMenuItem_001.NomalColorTable = table33;
            this.ToolMenuItem_001.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_001.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_001.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_001.TabIndex = 0x10;
            this.ToolMenuItem_001.Text = "经典";
            this.ToolMenuItem_001.UseVisualStyleBackColor = true;
            this.ToolMenuItem_001.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_001.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_202
            // 
            this.ToolMenuItem_202.BorderColor = System.Drawing.Color.DarkGray;
            table34.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table34.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table34.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table34.Scale = 0.3f;
            table34.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table34.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_202.ClickColorTable = table34;
            this.ToolMenuItem_202.CornerRadius = 2f;
            this.ToolMenuItem_202.ForeColor = System.Drawing.Color.WhiteSmoke;
            table35.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table35.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table35.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table35.Scale = 0.3f;
            table35.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table35.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_202.HighlightColorTable = table35;
            this.ToolMenuItem_202.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_202.Image"));
            this.ToolMenuItem_202.Location = new System.Drawing.Point(0x59, 0x10d);
            this.ToolMenuItem_202.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_202.Name = "ToolMenuItem_202";
            table36.BorderColor = System.Drawing.Color.CadetBlue;
            table36.BottomEnd = System.Drawing.Color.PowderBlue;
            table36.BottomStart = System.Drawing.Color.CadetBlue;
            table36.Scale = 0.3f;
            table36.TopEnd = System.Drawing.Color.PowderBlue;
            table36.TopStart = System.Drawing.Color.CadetBlue;
            this.ToolMenuItem_202.NomalColorTable = table36;
            this.ToolMenuItem_202.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_202.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_202.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_202.TabIndex = 0x20;
            this.ToolMenuItem_202.Text = "新闻";
            this.ToolMenuItem_202.UseVisualStyleBackColor = true;
            this.ToolMenuItem_202.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_202.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_011
            // 
            this.ToolMenuItem_011.BorderColor = System.Drawing.Color.DarkGray;
            table37.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table37.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table37.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table37.Scale = 0.3f;
            table37.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table37.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_011.ClickColorTable = table37;
            this.ToolMenuItem_011.CornerRadius = 2f;
            this.ToolMenuItem_011.ForeColor = System.Drawing.Color.WhiteSmoke;
            table38.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table38.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table38.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table38.Scale = 0.3f;
            table38.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table38.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_011.HighlightColorTable = table38;
            this.ToolMenuItem_011.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_011.Image"));
            this.ToolMenuItem_011.Location = new System.Drawing.Point(0x59, 0x4d);
            this.ToolMenuItem_011.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_011.Name = "ToolMenuItem_011";
            table39.BorderColor = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table39.BottomEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table39.BottomStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table39.Scale = 0.3f;
            table39.TopEnd = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            table39.TopStart = System.Drawing.Color.FromArgb(0x95, 0xdb, 0xfb);
            this.ToolMenuItem_011.NomalColorTable = table39;
            this.ToolMenuItem_011.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_011.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_011.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_011.TabIndex = 0x25;
            this.ToolMenuItem_011.Text = "组下单";
            this.ToolMenuItem_011.UseVisualStyleBackColor = true;
            this.ToolMenuItem_011.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_011.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_006
            // 
            this.ToolMenuItem_006.BorderColor = System.Drawing.Color.DarkGray;
            table40.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table40.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table40.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table40.Scale = 0.3f;
            table40.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table40.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_006.ClickColorTable = table40;
            this.ToolMenuItem_006.CornerRadius = 2f;
            this.ToolMenuItem_006.ForeColor = System.Drawing.Color.WhiteSmoke;
            table41.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table41.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table41.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table41.Scale = 0.3f;
            table41.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table41.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_006.HighlightColorTable = table41;
            this.ToolMenuItem_006.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_006.Image"));
            this.ToolMenuItem_006.Location = new System.Drawing.Point(0x59, 0x7d);
            this.ToolMenuItem_006.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_006.Name = "ToolMenuItem_006";
            table42.BorderColor = System.Drawing.Color.Brown;
            table42.BottomEnd = System.Drawing.Color.RosyBrown;
            table42.BottomStart = System.Drawing.Color.Brown;
            table42.Scale = 0.3f;
            table42.TopEnd = System.Drawing.Color.RosyBrown;
            table42.TopStart = System.Drawing.Color.Brown;
            this.ToolMenuItem_006.NomalColorTable = table42;
            this.ToolMenuItem_006.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_006.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_006.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_006.TabIndex = 0x13;
            this.ToolMenuItem_006.Text = "炒单";
            this.ToolMenuItem_006.UseVisualStyleBackColor = true;
            this.ToolMenuItem_006.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_006.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_006.Visible = false;
            // 
            // ToolMenuItem_103
            // 
            this.ToolMenuItem_103.BorderColor = System.Drawing.Color.DarkGray;
            table43.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table43.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table43.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table43.Scale = 0.3f;
            table43.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table43.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_103.ClickColorTable = table43;
            this.ToolMenuItem_103.CornerRadius = 2f;
            this.ToolMenuItem_103.ForeColor = System.Drawing.Color.WhiteSmoke;
            table44.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table44.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table44.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table44.Scale = 0.3f;
            table44.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table44.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_103.HighlightColorTable = table44;
            this.ToolMenuItem_103.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_103.Image"));
            this.ToolMenuItem_103.Location = new System.Drawing.Point(0x59, 0xad);
            this.ToolMenuItem_103.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_103.Name = "ToolMenuItem_103";
            table45.BorderColor = System.Drawing.Color.Peru;
            table45.BottomEnd = System.Drawing.Color.BurlyWood;
            table45.BottomStart = System.Drawing.Color.Peru;
            table45.Scale = 0.3f;
            table45.TopEnd = System.Drawing.Color.Peru;
            table45.TopStart = System.Drawing.Color.BurlyWood;
            this.ToolMenuItem_103.NomalColorTable = table45;
            this.ToolMenuItem_103.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_103.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_103.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_103.TabIndex = 0x1b;
            this.ToolMenuItem_103.Text = "排行";
            this.ToolMenuItem_103.UseVisualStyleBackColor = true;
            this.ToolMenuItem_103.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_103.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_106
            // 
            this.ToolMenuItem_106.BorderColor = System.Drawing.Color.DarkGray;
            table46.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table46.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table46.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table46.Scale = 0.3f;
            table46.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table46.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_106.ClickColorTable = table46;
            this.ToolMenuItem_106.CornerRadius = 2f;
            this.ToolMenuItem_106.ForeColor = System.Drawing.Color.WhiteSmoke;
            table47.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table47.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table47.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table47.Scale = 0.3f;
            table47.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table47.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_106.HighlightColorTable = table47;
            this.ToolMenuItem_106.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_106.Image"));
            this.ToolMenuItem_106.Location = new System.Drawing.Point(0xad, 0xad);
            this.ToolMenuItem_106.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_106.Name = "ToolMenuItem_106";
            table48.BorderColor = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table48.BottomEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table48.BottomStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table48.Scale = 0.3f;
            table48.TopEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table48.TopStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            this.ToolMenuItem_106.NomalColorTable = table48;
            this.ToolMenuItem_106.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_106.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_106.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_106.TabIndex = 0x26;
            this.ToolMenuItem_106.Text = "个股";
            this.ToolMenuItem_106.UseVisualStyleBackColor = true;
            this.ToolMenuItem_106.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_106.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_105
            // 
            this.ToolMenuItem_105.BorderColor = System.Drawing.Color.DarkGray;
            table49.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table49.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table49.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table49.Scale = 0.3f;
            table49.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table49.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_105.ClickColorTable = table49;
            this.ToolMenuItem_105.CornerRadius = 2f;
            this.ToolMenuItem_105.ForeColor = System.Drawing.Color.WhiteSmoke;
            table50.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table50.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table50.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table50.Scale = 0.3f;
            table50.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table50.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_105.HighlightColorTable = table50;
            this.ToolMenuItem_105.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_105.Image"));
            this.ToolMenuItem_105.Location = new System.Drawing.Point(0xad, 0xc5);
            this.ToolMenuItem_105.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_105.Name = "ToolMenuItem_105";
            table51.BorderColor = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table51.BottomEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table51.BottomStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table51.Scale = 0.3f;
            table51.TopEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table51.TopStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            this.ToolMenuItem_105.NomalColorTable = table51;
            this.ToolMenuItem_105.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_105.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_105.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_105.TabIndex = 0x1d;
            this.ToolMenuItem_105.Text = "监测";
            this.ToolMenuItem_105.UseVisualStyleBackColor = true;
            this.ToolMenuItem_105.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_105.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_105.Visible = false;
            // 
            // ToolMenuItem_104
            // 
            this.ToolMenuItem_104.BorderColor = System.Drawing.Color.DarkGray;
            table52.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table52.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table52.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table52.Scale = 0.3f;
            table52.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table52.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_104.ClickColorTable = table52;
            this.ToolMenuItem_104.CornerRadius = 2f;
            this.ToolMenuItem_104.ForeColor = System.Drawing.Color.WhiteSmoke;
            table53.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table53.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table53.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table53.Scale = 0.3f;
            table53.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table53.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_104.HighlightColorTable = table53;
            this.ToolMenuItem_104.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_104.Image"));
            this.ToolMenuItem_104.Location = new System.Drawing.Point(0x59, 0xc5);
            this.ToolMenuItem_104.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_104.Name = "ToolMenuItem_104";
            table54.BorderColor = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table54.BottomEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table54.BottomStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table54.Scale = 0.3f;
            table54.TopEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table54.TopStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            this.ToolMenuItem_104.NomalColorTable = table54;
            this.ToolMenuItem_104.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_104.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_104.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_104.TabIndex = 0x1c;
            this.ToolMenuItem_104.Text = "导航";
            this.ToolMenuItem_104.UseVisualStyleBackColor = true;
            this.ToolMenuItem_104.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_104.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_104.Visible = false;
            // 
            // ToolMenuItem_107
            // 
            this.ToolMenuItem_107.BorderColor = System.Drawing.Color.DarkGray;
            table55.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table55.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table55.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table55.Scale = 0.3f;
            table55.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table55.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_107.ClickColorTable = table55;
            this.ToolMenuItem_107.CornerRadius = 2f;
            this.ToolMenuItem_107.ForeColor = System.Drawing.Color.WhiteSmoke;
            table56.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table56.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table56.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table56.Scale = 0.3f;
            table56.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table56.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_107.HighlightColorTable = table56;
            this.ToolMenuItem_107.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_107.Image"));
            this.ToolMenuItem_107.Location = new System.Drawing.Point(5, 0xc5);
            this.ToolMenuItem_107.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_107.Name = "ToolMenuItem_107";
            table57.BorderColor = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table57.BottomEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table57.BottomStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table57.Scale = 0.3f;
            table57.TopEnd = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            table57.TopStart = System.Drawing.Color.FromArgb(180, 0xd7, 0xf8);
            this.ToolMenuItem_107.NomalColorTable = table57;
            this.ToolMenuItem_107.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_107.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_107.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_107.TabIndex = 0x27;
            this.ToolMenuItem_107.Text = "多图";
            this.ToolMenuItem_107.UseVisualStyleBackColor = true;
            this.ToolMenuItem_107.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_107.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_102
            // 
            this.ToolMenuItem_102.BorderColor = System.Drawing.Color.DarkGray;
            table58.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table58.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table58.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table58.Scale = 0.3f;
            table58.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table58.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_102.ClickColorTable = table58;
            this.ToolMenuItem_102.CornerRadius = 2f;
            this.ToolMenuItem_102.ForeColor = System.Drawing.Color.WhiteSmoke;
            table59.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table59.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table59.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table59.Scale = 0.3f;
            table59.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table59.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_102.HighlightColorTable = table59;
            this.ToolMenuItem_102.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_102.Image"));
            this.ToolMenuItem_102.Location = new System.Drawing.Point(5, 0xdd);
            this.ToolMenuItem_102.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_102.Name = "ToolMenuItem_102";
            table60.BorderColor = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table60.BottomEnd = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table60.BottomStart = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table60.Scale = 0.3f;
            table60.TopEnd = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            table60.TopStart = System.Drawing.Color.FromArgb(0x7b, 0x5f, 0x3a);
            this.ToolMenuItem_102.NomalColorTable = table60;
            this.ToolMenuItem_102.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_102.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_102.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_102.TabIndex = 0x1a;
            this.ToolMenuItem_102.Text = "新股";
            this.ToolMenuItem_102.UseVisualStyleBackColor = true;
            this.ToolMenuItem_102.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_102.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_102.Visible = false;
            // 
            // ToolMenuItem_205
            // 
            this.ToolMenuItem_205.BorderColor = System.Drawing.Color.DarkGray;
            table61.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table61.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table61.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table61.Scale = 0.3f;
            table61.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table61.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_205.ClickColorTable = table61;
            this.ToolMenuItem_205.CornerRadius = 2f;
            this.ToolMenuItem_205.ForeColor = System.Drawing.Color.WhiteSmoke;
            table62.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table62.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table62.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table62.Scale = 0.3f;
            table62.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table62.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_205.HighlightColorTable = table62;
            this.ToolMenuItem_205.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_205.Image"));
            this.ToolMenuItem_205.Location = new System.Drawing.Point(0xad, 0x10d);
            this.ToolMenuItem_205.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_205.Name = "ToolMenuItem_205";
            table63.BorderColor = System.Drawing.Color.CadetBlue;
            table63.BottomEnd = System.Drawing.Color.PowderBlue;
            table63.BottomStart = System.Drawing.Color.CadetBlue;
            table63.Scale = 0.3f;
            table63.TopEnd = System.Drawing.Color.PowderBlue;
            table63.TopStart = System.Drawing.Color.CadetBlue;
            this.ToolMenuItem_205.NomalColorTable = table63;
            this.ToolMenuItem_205.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_205.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_205.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_205.TabIndex = 0x23;
            this.ToolMenuItem_205.Text = "推荐";
            this.ToolMenuItem_205.UseVisualStyleBackColor = true;
            this.ToolMenuItem_205.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_205.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_204
            // 
            this.ToolMenuItem_204.BorderColor = System.Drawing.Color.DarkGray;
            table64.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table64.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table64.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table64.Scale = 0.3f;
            table64.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table64.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_204.ClickColorTable = table64;
            this.ToolMenuItem_204.CornerRadius = 2f;
            this.ToolMenuItem_204.ForeColor = System.Drawing.Color.WhiteSmoke;
            table65.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table65.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table65.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table65.Scale = 0.3f;
            table65.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table65.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_204.HighlightColorTable = table65;
            this.ToolMenuItem_204.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_204.Image"));
            this.ToolMenuItem_204.Location = new System.Drawing.Point(0x59, 0x125);
            this.ToolMenuItem_204.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_204.Name = "ToolMenuItem_204";
            table66.BorderColor = System.Drawing.Color.CadetBlue;
            table66.BottomEnd = System.Drawing.Color.PowderBlue;
            table66.BottomStart = System.Drawing.Color.CadetBlue;
            table66.Scale = 0.3f;
            table66.TopEnd = System.Drawing.Color.PowderBlue;
            table66.TopStart = System.Drawing.Color.CadetBlue;
            this.ToolMenuItem_204.NomalColorTable = table66;
            this.ToolMenuItem_204.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_204.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_204.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_204.TabIndex = 0x22;
            this.ToolMenuItem_204.Text = "实时";
            this.ToolMenuItem_204.UseVisualStyleBackColor = true;
            this.ToolMenuItem_204.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_204.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_204.Visible = false;
            // 
            // ToolMenuItem_206
            // 
            this.ToolMenuItem_206.BorderColor = System.Drawing.Color.DarkGray;
            table67.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table67.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table67.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table67.Scale = 0.3f;
            table67.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table67.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_206.ClickColorTable = table67;
            this.ToolMenuItem_206.CornerRadius = 2f;
            this.ToolMenuItem_206.ForeColor = System.Drawing.Color.WhiteSmoke;
            table68.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table68.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table68.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table68.Scale = 0.3f;
            table68.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table68.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_206.HighlightColorTable = table68;
            this.ToolMenuItem_206.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_206.Image"));
            this.ToolMenuItem_206.Location = new System.Drawing.Point(5, 0x125);
            this.ToolMenuItem_206.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_206.Name = "ToolMenuItem_206";
            table69.BorderColor = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table69.BottomEnd = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table69.BottomStart = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table69.Scale = 0.3f;
            table69.TopEnd = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table69.TopStart = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            this.ToolMenuItem_206.NomalColorTable = table69;
            this.ToolMenuItem_206.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_206.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_206.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_206.TabIndex = 0x24;
            this.ToolMenuItem_206.Text = "研报";
            this.ToolMenuItem_206.UseVisualStyleBackColor = true;
            this.ToolMenuItem_206.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_206.Click += new System.EventHandler(this.zdUserToolItems_Click);
            // 
            // ToolMenuItem_203
            // 
            this.ToolMenuItem_203.BackColor = System.Drawing.Color.Black;
            this.ToolMenuItem_203.BorderColor = System.Drawing.Color.DarkGray;
            table70.BorderColor = System.Drawing.Color.FromArgb(0x94, 0xa3, 0xc2);
            table70.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xc2, 0x6d);
            table70.BottomStart = System.Drawing.Color.FromArgb(0xfb, 0x8f, 0x42);
            table70.Scale = 0.3f;
            table70.TopEnd = System.Drawing.Color.FromArgb(0xfd, 0xa5, 0x65);
            table70.TopStart = System.Drawing.Color.FromArgb(0xff, 0xba, 0x6c);
            this.ToolMenuItem_203.ClickColorTable = table70;
            this.ToolMenuItem_203.CornerRadius = 2f;
            this.ToolMenuItem_203.ForeColor = System.Drawing.Color.WhiteSmoke;
            table71.BorderColor = System.Drawing.Color.FromArgb(0xff, 0xdb, 0x00);
            table71.BottomEnd = System.Drawing.Color.FromArgb(0xff, 0xf9, 190);
            table71.BottomStart = System.Drawing.Color.FromArgb(0xff, 0xcf, 0x69);
            table71.Scale = 0.3f;
            table71.TopEnd = System.Drawing.Color.FromArgb(0xfe, 0xe2, 0xc2);
            table71.TopStart = System.Drawing.Color.FromArgb(0xff, 0xf4, 0xe9);
            this.ToolMenuItem_203.HighlightColorTable = table71;
            this.ToolMenuItem_203.Image = (System.Drawing.Image)(manager.GetObject("ToolMenuItem_203.Image"));
            this.ToolMenuItem_203.Location = new System.Drawing.Point(0xad, 0x125);
            this.ToolMenuItem_203.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.ToolMenuItem_203.Name = "ToolMenuItem_203";
            table72.BorderColor = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table72.BottomEnd = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table72.BottomStart = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table72.Scale = 0.3f;
            table72.TopEnd = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            table72.TopStart = System.Drawing.Color.FromArgb(0xb8, 0xbd, 0xff);
            this.ToolMenuItem_203.NomalColorTable = table72;
            this.ToolMenuItem_203.SelfColor = System.Drawing.Color.LightSteelBlue;
            this.ToolMenuItem_203.Size = new System.Drawing.Size(0x4a, 0x12);
            this.ToolMenuItem_203.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
            this.ToolMenuItem_203.TabIndex = 0x21;
            this.ToolMenuItem_203.Text = "公司";
            this.ToolMenuItem_203.UseVisualStyleBackColor = false;
            this.ToolMenuItem_203.DoubleClick += new System.EventHandler(this.zdUserToolItems_DoubleClick);
            this.ToolMenuItem_203.Click += new System.EventHandler(this.zdUserToolItems_Click);
            this.ToolMenuItem_203.Visible = false;
            // 
            // FormToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0xfe, 0x144);
            this.Controls.Add(this.tableLayoutPanel_toolBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormToolBox";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工具箱";
            this.ToolTipText = "";
            this.Load += new System.EventHandler(this.FormToolBox_Load);
            this.tableLayoutPanel_toolBox.ResumeLayout(false);
            this.panel_Item.ResumeLayout(false);
            this.panel_trade.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_trade)).EndInit();
            this.panel_dataInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_market)).EndInit();
            this.panel_NewsInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sends the clicked button's code to InfoHandler subscribers. The code is the text after
        /// the underscore; "ToolMenuItem_003" sends "003", and InfoType is always 0x4c7 (1223).
        /// </summary>
        private void zdUserToolItems_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards only against a null sender. A sender of another type makes the cast yield
                // null, and the exception this causes is caught and logged.
                if (sender != null)
                {
                    ZDUserToolBotton botton = sender as ZDUserToolBotton;
                    InfoData data = new InfoData {
                        Info = (((System.Windows.Forms.Control)(botton)).Name.Split(new char[] { '_' })[1]),
                        InfoType = 0x4c7
                    };
                    this.InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Pins a tool. It builds a SelfToolInfo from the button name, appends it when its code is
        /// not yet known, switches the button to the pinned image and asks the main form to
        /// refresh.
        /// </summary>
        private void zdUserToolItems_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ZDUserToolBotton botton = sender as ZDUserToolBotton;
                // For "ToolMenuItem_201" this gives toolType "2", toolName "ToolMenuItem_201" and
                // toolCode "201". toolName is what the Load handler later matches to detect the
                // pinned state.
                SelfToolInfo info = new SelfToolInfo {
                    toolType = ((System.Windows.Forms.Control)(botton)).Name.Substring(13, 1),
                    toolName = ((System.Windows.Forms.Control)(botton)).Name,
                    toolCode = ((System.Windows.Forms.Control)(botton)).Name.Split(new char[] { '_' })[1]
                };
                // The duplicate check looks up the code in SetListDicSelfTool, while this method
                // only appends to SelfToolSetList. A repeat double-click is ignored only if that
                // dictionary already holds the code.
                if (!GlobalValues.SetListDicSelfTool.ContainsKey(info.toolCode))
                {
                    GlobalValues.SelfToolSetList.Add(info);
                    // Returns the button to Normal, then picks the pinned image by skin with the
                    // same three-way split as the Load handler.
                    botton.State = BaseLib.ZDUserToolBotton.ButtonState.Normal;
                    if (GlobalValues.currentSkinNo == 3)
                    {
                        botton.Image = GlobalResources.toolbackL_Add;
                    }
                    else if (GlobalValues.currentSkinNo == 4)
                    {
                        botton.Image = GlobalResources.toolbacksakura_Add;
                    }
                    else
                    {
                        botton.Image = GlobalResources.toolback_Add;
                    }
                    // Called after the list change, so the main form redraws from the updated
                    // SelfToolSetList. If main is null, the entry stays added and the exception is
                    // logged.
                    this.main.initShowSelfToolList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Marks 13 fixed buttons as unavailable: codes 006, 010, 102–107, 201–204 and 206. For
        /// each it sets grey text, a muted fill, the "noAdd" image and the Disabled state, and
        /// detaches both handlers. Detached buttons neither raise InfoHandler nor can be pinned.
        /// </summary>
        private void setNoOpenMenuButton()
        {
            try
            {
                // The fill starts as #BBBBBB, with Gray as fallback. Skins 1 and 2 use the darker
                // #6e6e6e with LightGray text; other skins keep #BBBBBB with Gray text.
                Color c = GlobalFunctions.getHtmlColor("#BBBBBB", Color.Gray);
                if ((GlobalValues.currentSkinNo == 1) || (GlobalValues.currentSkinNo == 2))
                {
                    c = GlobalFunctions.getHtmlColor("#6e6e6e", c);
                    this.ToolMenuItem_006.ForeColor = Color.LightGray;
                    this.ToolMenuItem_010.ForeColor = Color.LightGray;
                    this.ToolMenuItem_102.ForeColor = Color.LightGray;
                    this.ToolMenuItem_103.ForeColor = Color.LightGray;
                    this.ToolMenuItem_104.ForeColor = Color.LightGray;
                    this.ToolMenuItem_105.ForeColor = Color.LightGray;
                    this.ToolMenuItem_106.ForeColor = Color.LightGray;
                    this.ToolMenuItem_107.ForeColor = Color.LightGray;
                    this.ToolMenuItem_201.ForeColor = Color.LightGray;
                    this.ToolMenuItem_202.ForeColor = Color.LightGray;
                    this.ToolMenuItem_203.ForeColor = Color.LightGray;
                    this.ToolMenuItem_204.ForeColor = Color.LightGray;
                    this.ToolMenuItem_206.ForeColor = Color.LightGray;
                }
                else
                {
                    this.ToolMenuItem_006.ForeColor = Color.Gray;
                    this.ToolMenuItem_010.ForeColor = Color.Gray;
                    this.ToolMenuItem_102.ForeColor = Color.Gray;
                    this.ToolMenuItem_103.ForeColor = Color.Gray;
                    this.ToolMenuItem_104.ForeColor = Color.Gray;
                    this.ToolMenuItem_105.ForeColor = Color.Gray;
                    this.ToolMenuItem_106.ForeColor = Color.Gray;
                    this.ToolMenuItem_107.ForeColor = Color.Gray;
                    this.ToolMenuItem_201.ForeColor = Color.Gray;
                    this.ToolMenuItem_202.ForeColor = Color.Gray;
                    this.ToolMenuItem_203.ForeColor = Color.Gray;
                    this.ToolMenuItem_204.ForeColor = Color.Gray;
                    this.ToolMenuItem_206.ForeColor = Color.Gray;
                }
                this.ToolMenuItem_006.SelfColor = c;
                this.ToolMenuItem_006.Image = GlobalResources.toolback_noAdd;
                // Removing a delegate built from the same method and target matches the designer's
                // subscription. Removing one that is not attached does nothing, so calling this
                // method again is harmless.
                this.ToolMenuItem_006.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_006.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_006.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_010.SelfColor = c;
                this.ToolMenuItem_010.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_010.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_010.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_010.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_102.SelfColor = c;
                this.ToolMenuItem_102.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_102.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_102.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_102.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_103.SelfColor = c;
                this.ToolMenuItem_103.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_103.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_103.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_103.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_104.SelfColor = c;
                this.ToolMenuItem_104.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_104.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_104.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_104.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_105.SelfColor = c;
                this.ToolMenuItem_105.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_105.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_105.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_105.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_106.SelfColor = c;
                this.ToolMenuItem_106.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_106.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_106.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_106.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_107.SelfColor = c;
                this.ToolMenuItem_107.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_107.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_107.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_107.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_201.SelfColor = c;
                this.ToolMenuItem_201.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_201.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_201.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_201.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_202.SelfColor = c;
                this.ToolMenuItem_202.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_202.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_202.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_202.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_203.SelfColor = c;
                this.ToolMenuItem_203.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_203.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_203.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_203.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_204.SelfColor = c;
                this.ToolMenuItem_204.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_204.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_204.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_204.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
                this.ToolMenuItem_206.SelfColor = c;
                this.ToolMenuItem_206.Image = GlobalResources.toolback_noAdd;
                this.ToolMenuItem_206.Click -= new EventHandler(this.zdUserToolItems_Click);
                this.ToolMenuItem_206.DoubleClick -= new EventHandler(this.zdUserToolItems_DoubleClick);
                this.ToolMenuItem_206.State = BaseLib.ZDUserToolBotton.ButtonState.Disabled;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// Returns the constant 0xbc0 (3008) for every instance of this form.
        /// </summary>
        public int GetFromKey()
        {
            return 0xbc0;
        }

        /// <summary>
        /// Stores the key unchanged; no range check is made.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        private void zdUserToolBotton2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The setter compares references and repaints only when a different image is assigned.
        /// Assigning the same image again does nothing, and assigning null after an image does
        /// trigger a repaint.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
    }
}
