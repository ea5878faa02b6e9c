/*
 * Carries a text message record of seven string fields and converts it to and from one
 * '@'-separated string. MyToString appends the fields in a fixed order with a StringBuilder.
 * MyReadString splits a string on '@' and assigns the parts back by position, and MyPropToString
 * names the fields in the same order. The first six parts are required, while State is read only
 * when present, so six-part strings still load.
 */
using System;
using System.Text;
using System.Linq;
 

namespace CommonClassLib
{
    [Serializable]
    public class ZDMessage : NetParent
    {
        public string  msgType { get; set; }
        public string insertTime { get; set; }
        public string msgID { get; set; }
        public string msgTitle { get; set; }
        public string msgLength { get; set; }
        public string msgDetail { get; set; }
        public string State { get; set; }
        /// <summary>
        /// 返回类的字符串形式
        /// </summary>
        /// <returns></returns>
        public override string MyToString()
        {
            StringBuilder sb = new StringBuilder();
            // A null property appends nothing, so an instance with every field null becomes six
            // '@' characters.
            sb.Append(msgType).Append('@')
                .Append(insertTime).Append('@')
                .Append(msgID).Append('@')
                .Append(msgTitle).Append('@')
                .Append(msgLength).Append('@')
                .Append(msgDetail).Append('@')
                .Append(State);
                
           
            return sb.ToString();
        }

        /// <summary>
        /// 根据字符串还原成自身类
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {
            // The split keeps empty parts. If msgDetail contains '@', as in "a@b", then index 5
            // gets "a", State receives "b", and the real State moves to an index that is never
            // read.
            string[] pstrArray = temp.Split('@');

            // Indexes 0 to 5 are read unconditionally, so a string with fewer than six parts
            // throws IndexOutOfRangeException.
            msgType = pstrArray[0];
            insertTime = pstrArray[1];	
	        msgID = pstrArray[2];
            msgTitle = pstrArray[3];
            msgLength = pstrArray[4];
            msgDetail = pstrArray[5];
            // When the seventh part is missing, State keeps its current value, which is null on a
            // new instance. Parts beyond index 6 are ignored.
            if (pstrArray.Length >= 7)
            {
                State = pstrArray[6];
            }
           
        }
        /// <summary>
        /// 本类属性列表字符串
        /// 修改属性时，只增加属性，不修改属性的位置。
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // The names follow the order used by MyToString and MyReadString, so name n labels
            // part n of a serialized message.
            return "msgType@insertTime@msgID@msgTitle@msgLength@msgDetail@State"; 
        }
    }
}
