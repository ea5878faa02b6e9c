/*
 * Holds shared constants, nested helper types and static drawing resources for the drag-order
 * form. The pens and the string format are created once when the type is initialised, and every
 * instance shares them.
 */
using System.Drawing;
using BaseLib;
using CommonClassLib;
using FenneLio;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik
{
    public partial class FormDragOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        private enum ClickOrderFormType
        {
            /// <summary>
            /// 单实例，类似FormSearch
            /// </summary>
            Normal = 1,
            /// <summary>
            /// 多实例，类似FormStockF9
            /// </summary>
            Float = 2,
            /// <summary>
            /// 容纳型, 类似FormStockLayout
            /// </summary>
            Container = 3
        }
        public struct MessageKey
        {
            public const int MESSAGE_ADD_FORM = 9001;
        }
        public delegate void ShowFailMsg(string msg);
        public static int DefaultWidth = 430;

        /// <summary>
        /// The colours are read from the default colour config once, at type initialisation. The
        /// sale colour gives the high pen and the buy colour gives the low pen. Later changes to
        /// the config do not reach these pens.
        /// </summary>
        private static Pen penHigh = new Pen(GlobalValues.SystemColorConfig.DefaultConfig.SaleColor);
        private static Pen penLow = new Pen(GlobalValues.SystemColorConfig.DefaultConfig.BuyColor);
        /// <summary>
        /// Width 3 draws the hold lines thicker than the high and low pens, using the same buy and
        /// sale colours.
        /// </summary>
        private static Pen penHoldBuy = new Pen(GlobalValues.SystemColorConfig.DefaultConfig.BuyColor, 3);
        private static Pen penHoldSale = new Pen(GlobalValues.SystemColorConfig.DefaultConfig.SaleColor, 3);

        /// <summary>
        /// NoWrap keeps each label on one line, and Far line alignment places the text against the
        /// bottom of its layout rectangle.
        /// </summary>
        static StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Far };
    }
}
