/*
 * Holds static values shared by every FormTradeModern instance: a default width and the market
 * types grouped as stock.
 */
namespace VelnoVik
{
    public partial class FormTradeModern : BaseLib.TelnoRio.Forms.FormLayoutContentBase, BaseLib.FormInterface, BaseLib.ILocationToQuantityControl
    {
        public static int DefaultWidth = 330;

        /// <summary>
        /// Four market type constants; being static, one array serves all forms.
        /// </summary>
        private static string[] STOCK_TYPE = new string[] { BaseLib.GlobalConstants.MarketType_StockHK, BaseLib.GlobalConstants.MarketType_StockAM,
            BaseLib.GlobalConstants.MarketType_KRX, BaseLib.GlobalConstants.MarketType_SGQ };
    }
}
