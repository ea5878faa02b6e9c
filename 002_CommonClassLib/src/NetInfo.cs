/*
 * Represents the envelope of a network message: eleven '@'-separated header fields plus a business
 * payload in infoT. MyToString writes header '&' payload, first compressing infoT through
 * DataZipperFactory when compress is "1" or "2". MyReadString reverses this by splitting header
 * from payload on the first 0x01 or '&' and decompressing when the header asks for it.
 * MyToHeaderString gives the first ten header fields only. The public compressedFlag is shared by
 * both directions, so compression or decompression runs at most once per object unless a caller
 * resets it.
 */
using System;
using System.Text;

namespace CommonClassLib
{

    /// <summary>
    /// 网络信息类
    /// </summary>
    [Serializable]
    public class NetInfo : NetParent
    {
        /// <summary>
        /// 业务代码
        /// </summary>
        public string code
        {
            get;set;
        }
        /// <summary>
        /// 本地序列号（保留）
        /// </summary>
        public string localSystemCode
        {
            get;set;
        }
        /// <summary>
        /// 服务端序列号
        /// </summary>
        public string systemCode
        {
            get;set;
        }
        /// <summary>
        /// 今日银期剩余可调资金
        /// </summary>
        public string todayCanUse
        {
            get;set;
        }
        /// <summary>
        /// 业务信息
        /// </summary>
        public string infoT
        {
            get;set;
        }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string errorCode
        {
            get;set;
        }
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        {
            get;set;
        }
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string exchangeCode
        {
            get;set;
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMsg
        {
            get;set;
        }
        /// <summary>
        /// 申请交易账号（开户使用）
        /// </summary>
        public string clientNo
        {
            get;set;
        }
        /// <summary>
        /// 压缩标志 0:不压缩 1:压缩（UTF8文本） 2:压缩（Base64文本）
        /// </summary>
        public string compress
        {
            get;set;
        }

        /// <summary>
        /// 客户端请求序列号
        /// </summary>
        public string RequestNo
        {
            get;set;
        }

        /// <summary>
        /// 第二进制分隔符
        /// </summary>
        private char secondDeli = (char)0x01;

        /// <summary>
        /// 压缩标志
        /// </summary>
        public bool compressedFlag = false;

        /// <summary>
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象信息</returns>
        public override string MyToString()
        {
            //压缩数据
            if (compress == "1" || compress == "2")
            {
                // compressedFlag stops infoT from being compressed twice. A second MyToString call
                // on the same object, or one made after MyReadString has handled a compressed
                // message, leaves infoT as it stands.
                if (!compressedFlag)
                {
                    if (!string.IsNullOrEmpty(infoT))
                    {
                        try
                        {
                            byte[] compressedData = null;
                            byte[] inputUTFData8 = Encoding.UTF8.GetBytes(infoT);
                            // Modes "1" and "2" both compress the UTF-8 bytes of infoT and differ
                            // only in how the compressed bytes are turned back into text.
                            compressedData = DataZipperFactory.getDataZipper().compress(inputUTFData8);
                            if (compress == "1")
                            {
                                infoT = Encoding.UTF8.GetString(compressedData);
                            }
                            else
                            {
                                infoT = Convert.ToBase64String(compressedData);
                            }
                        }
                        catch (Exception)
                        {
                            // On failure infoT keeps its uncompressed text, and the failure shows
                            // only in errorCode, which overwrites any code already set.
                            errorCode = ErrorCode.ERR_SERVER_0024;
                        }
                    }
                    // Set even when infoT is empty or compression failed, so the payload is not
                    // processed again on a later call.
                    compressedFlag = true;
                }
            }

            StringBuilder strBuilder = new StringBuilder();
            // Header values must not contain '@', '&' or the 0x01 character, because the reader
            // splits on them; infoT may contain both '@' and '&'. Example: code "A1", RequestNo
            // "9", infoT "x" and all else null give "A1@@@@@@@@@@9&x".
            strBuilder.Append(code)
                .Append("@").Append(localSystemCode)
                .Append("@").Append(systemCode)
                .Append("@").Append(todayCanUse)
                .Append("@").Append(errorCode)
                .Append("@").Append(accountNo)
                .Append("@").Append(exchangeCode)
                .Append("@").Append(errorMsg)
                .Append("@").Append(clientNo)
                .Append("@").Append(compress)
                .Append("@").Append(RequestNo)
                .Append("&").Append(infoT);

            return strBuilder.ToString();
        }

        /// <summary>
        /// 获取对象头信息
        /// </summary>
        /// <returns>对象头信息</returns>
        public StringBuilder MyToHeaderString()
        {
            // Builds the same header as MyToString minus RequestNo, leaves compression alone, and
            // returns the builder itself rather than a string.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(code)
                .Append("@").Append(localSystemCode)
                .Append("@").Append(systemCode)
                .Append("@").Append(todayCanUse)
                .Append("@").Append(errorCode)
                .Append("@").Append(accountNo)
                .Append("@").Append(exchangeCode)
                .Append("@").Append(errorMsg)
                .Append("@").Append(clientNo)
                .Append("@").Append(compress);
            return strBuilder;
        }


        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象信息</param>
        public override void MyReadString(string temp)
        {
            // Slot 0 receives the header text and slot 1 the payload.
            string[] strByThreeSlash = new string[2];

            // A 0x01 separator is used when there is no '&' or it comes before the first '&'. In that case
            // everything after it, including any '&', belongs to infoT.
            int startTwoDeli = temp.IndexOf(secondDeli);
            int startOneDeli = temp.IndexOf('&');
            //多1字节分隔符
            if (startTwoDeli >= 0
                && (startOneDeli < 0 || startOneDeli > startTwoDeli))
            {
                strByThreeSlash[0] = temp.Substring(0, startTwoDeli);
                strByThreeSlash[1] = temp.Substring(startTwoDeli + 1);
            }
            else
            {
                // The fallback needs '&' at index 1 or later. A string with no separator, or one
                // that begins with '&', returns at once and leaves every property unchanged.
                startTwoDeli = temp.IndexOf('&');
                if (startTwoDeli > 0)
                {
                    strByThreeSlash[0] = temp.Substring(0, startTwoDeli);
                    strByThreeSlash[1] = temp.Substring(startTwoDeli + 1);
                }
                else
                {
                    return;
                }
            }

            string head = strByThreeSlash[0];
            infoT = strByThreeSlash[1];

            // Fields 0 to 6, code through exchangeCode, are required. A header with fewer than
            // seven parts throws IndexOutOfRangeException after infoT has already been replaced.
            // Later fields are optional and keep their old values when absent.
            string[] strArray = head.Split(new char[] { '@' });
            code = strArray[0];
            localSystemCode = strArray[1];
            systemCode = strArray[2];
            todayCanUse = strArray[3];
            errorCode = strArray[4];
            accountNo = strArray[5];
            exchangeCode = strArray[6];
            if (strArray.Length > 7)
            {
                errorMsg = strArray[7];
            }
            if (strArray.Length > 8)
            {
                clientNo = strArray[8];
            }
            if (strArray.Length > 9)
            {
                // Decompression runs only when the header has a compress field. Mode "1" takes
                // infoT's UTF-8 bytes and mode "2" decodes Base64, mirroring the two encodings in
                // MyToString.
                compress = strArray[9];

                //解压数据
                if (compress == "1" || compress == "2")
                {
                    if (!compressedFlag)
                    {
                        if (!string.IsNullOrEmpty(infoT))
                        {
                            try
                            {
                                byte[] inputData = null;
                                byte[] compressedData = null;

                                if (compress == "1")
                                {
                                    compressedData = Encoding.UTF8.GetBytes(infoT);
                                }
                                else
                                {
                                    compressedData = Convert.FromBase64String(infoT);
                                }

                                DataZipperFactory.getDataZipper().decompress(compressedData, 0, compressedData.Length, out inputData);

                                infoT = Encoding.UTF8.GetString(inputData);
                            }
                            catch (Exception)
                            {
                                // A failed decode or decompress leaves infoT as received, and
                                // errorCode replaces the value just read from the header.
                                errorCode = ErrorCode.ERR_SERVER_0025;
                            }
                        }
                        compressedFlag = true;
                    }
                }
            }
            // Position 10 matches RequestNo in MyToString. A ten-field header such as
            // MyToHeaderString produces leaves RequestNo unchanged.
            if (strArray.Length > 10)
            {
                RequestNo = strArray[10];
            }
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            // infoT is named last because it travels after the '&' rather than as an '@' field.
            return "code@localSystemCode@systemCode@todayCanUse@errorCode@accountNo@exchangeCode@errorMsg@clientNo@compress@RequestNo@infoT";
        }

    }
}
