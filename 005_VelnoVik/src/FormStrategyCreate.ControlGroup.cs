/*
 * Declares part of the strategy-creation form: a static dictionary, shared by every form instance,
 * that maps each StrategyCombination to a bool flag, and a nested class that bundles one row of
 * order-entry controls so the row can be passed and handled as a unit.
 */
using BaseLib;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalveVia.Trading.CTP;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// 创建的策略売方买方信息
    /// </summary>
    public partial class FormStrategyCreate : DummyDoc, FormInterface
    {
        /// <summary>
        ///保存已下订单的基本信息
        /// </summary>
        public static Dictionary<StrategyCombination, bool> StrategyDataList = new Dictionary<StrategyCombination, bool>();
       


        #region UIItem序列绑定

        /// <summary>
        /// 绑定界面控件序列（买卖方向；订单类型；报价容忍度）
        /// </summary>
        protected class ControlGroup
        {
             public int model { get; set; }
             public PictureBox PictureBox { get; set; }
             /// <summary>
             /// Label showing the row's buy or sell direction.
             /// </summary>
             public Label Direction { get; set; }
             public ZDComboBox OrderType { get; set; }
             /// <summary>
             /// Price tolerance and quantity are both entered through ZDTextBoxBack controls, so
             /// reading them yields text that must be parsed.
             /// </summary>
             public ZDTextBoxBack PriceTolerance { get; set; }
             public ZDTextBoxBack Quantity { get; set; }
        }




        #endregion
    }
}
