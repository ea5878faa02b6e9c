/*
 * Part of a strategy-creation form. It holds a static dictionary keyed by strategy combination,
 * which every instance of the form shares, and a nested class that groups one set of picture,
 * direction, order-type, price-tolerance and quantity controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BaseLib;
using FenneLio.Strategy;
using FenneLio.Code;
using FenneLio.Database;
using FenneLio.Entity;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew3 : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {


        #region V2.0.0120.0 添加 StrategyDataList
        /// <summary>
        /// Being static, one dictionary outlives each form and is seen by all of them; each
        /// combination appears at most once.
        /// </summary>
        public static Dictionary<StrategyCombination, bool> StrategyDataList =
                new Dictionary<StrategyCombination, bool>();
        #endregion
        #region 控件组
        /// <summary>
        /// Protected, so derived forms can also hold their controls as these groups.
        /// </summary>
        protected class ControlGroup
        {
            public int model { set; get; }
            public PictureBox PictureBox { set; get; }
            public Label Direction { set; get; }
            public ZDLookUpEdit OrderType { set; get; }
            public ZDSpinEdit PriceTolerance { set; get; }
            public ZDSpinEdit Quantity { set; get; }
        }
        #endregion
    }
}
