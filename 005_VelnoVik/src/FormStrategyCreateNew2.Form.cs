using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// The state, construction, loading and FormInterface members of the strategy creator, as its
    /// other pieces and its callers use them (FormStrategy opens it, 019's StrategyHandleClient
    /// reports a saved strategy back through CreateStrategyForm).
    /// </summary>
    public partial class FormStrategyCreateNew2 : ZDBaseForm, FormInterface
    {
        public const int FORM_KEY = 1050;

        /// <summary>
        /// The creator open now; AddStrategyCallbackHandle is called on it when the strategy server
        /// answers.
        /// </summary>
        public static FormStrategyCreateNew2 CreateStrategyForm;

        public int AddKey = -1;
        private string strategyId;
        private string currentUserId;
        private bool m_ISVisualStrategy;
        private bool m_ISVisualTimeSetings;
        private IContainer components;

        //用于落单的记录引用类
        private Dictionary<ZDTextEdit, StockInfo> tradeDic = new Dictionary<ZDTextEdit, StockInfo>();
        private Dictionary<Control, List<Control>> controlTreeDic = new Dictionary<Control, List<Control>>();
        private Dictionary<Control, KeyValuePair<Control, int>> controlLocationDic = new Dictionary<Control, KeyValuePair<Control, int>>();
        private Dictionary<ZDTextEdit, ControlGroup> controlGroupDic = new Dictionary<ZDTextEdit, ControlGroup>();

        /// <summary>
        /// The trading sessions of the strategy, shown and edited in zdDataGridView_TimeSpan.
        /// </summary>
        private BindingList<TimeSpanSession> m_TimeSpanList = new BindingList<TimeSpanSession>();

        private FormStrategyCreateNew2()
        {
            try
            {
                InitializeComponent();
                CreateStrategyForm = this;
                zdDataGridView_TimeSpan.AutoGenerateColumns = false;
                zdDataGridView_TimeSpan.DataSource = m_TimeSpanList;
                InitControlRelationConfig();
                InitTradeDic();
                InitControlTree();
                InitControlGroupDic();
                InitControlLocationDic();
                ChangeControlLocation();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A null strategy gives a blank new-strategy form; otherwise the controls are filled from
        /// the strategy, and with isChangeMonth each leg is rolled to its next contract month.
        /// </summary>
        public FormStrategyCreateNew2(StrategyCombination strategy, bool isChangeMonth = false) : this()
        {
            if (strategy == null)
            {
                InitControlDefaultValue();
                return;
            }
            InitControlValue(strategy, isChangeMonth);
        }

        private void FormStrategyCreate_Load(object sender, EventArgs e)
        {
            try
            {
                SetControlColor();
                ReadDataToTree();
                initDataGridView();

                var strategyList = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                this.dgv_StrategyList.DataSource = strategyList;
                if (!GlobalFunctions.isNull(strategyId))
                {
                    int index = strategyList.FindIndex(x => x.strategyInfo.fKeyId == strategyId);
                    if (index >= 0)
                    {
                        this.dgv_StrategyList.Rows[index].Selected = true;
                    }
                }
                if (GlobalValues.ZDToolTip.IsNeddTip)
                {
                    BindControlTip();
                }
                this.FormClosing += (s, args) =>
                {
                    GlobalValues.ZDToolTip.Remove(this);
                    if (CreateStrategyForm == this)
                    {
                        CreateStrategyForm = null;
                    }
                };
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
    }
}
