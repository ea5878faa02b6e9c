/*
 * Translates futures codes in both directions between the Up form and the ZD form by looking them
 * up in the shared GlobalValues.Up2ZDData and ZD2UpData maps.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace BaseLib
{
    //用作存放项目中的常用函数
    public partial class GlobalFunctions
    {






        public static string getFuturesInnerZdCodeByUpCode(string upCode)
        {
            try
            {
                // Checking the key first makes an unknown code return an empty string rather than
                // fail in the indexer.
                if (GlobalValues.Up2ZDData.ContainsKey(upCode))
                    return GlobalValues.Up2ZDData[upCode];
                else
                    return "";
            }
            catch (System.Exception e1)
            {
                GlobalFunctions.logException(e1);
                // Callers get the same empty string for an unknown code and for a failed lookup,
                // so they cannot tell the two apart.
                return "";
            }
        }

        public static string getFuturesInnerUpCodeByZdCode(string zdCode)
        {
            try
            {
                if (GlobalValues.ZD2UpData.ContainsKey(zdCode))
                    return GlobalValues.ZD2UpData[zdCode];
                else
                    return "";
            }
            catch (System.Exception e1)
            {
                GlobalFunctions.logException(e1);
                return "";
            }
        }
    }
}
