namespace FileDecryptReader
{
    public class GlobalValues
    {
        /// <summary>
        /// Names of the client's encrypted config files (BaseLib's encryptFileLst, file names only).
        /// </summary>
        public static string[] EncryptFileLst = { "AllServer.ini", "FrontServerInner.ini", "MarketServerFutures.ini", "FrontServer.ini", "HistoryServer.ini", "FrontServerSpot.ini", "msgserver.ini", "MarketServer.ini", "StrategyServer.ini", "MarketServerStockCN.ini", "FrontServerNewsStockHK.ini", "FrontServerStockCN.ini", "HistoryLoginedUser.ini", "LoginedUser.ini", "SelfSystemSet.ini" };

        #region 加密参数
        // The same key and IV as BaseLib's GlobalValues, so both read and write the same files.
        public static string ICrypto = "KEY_HERE";
        public static byte[] Keys = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        #endregion
    }
}
