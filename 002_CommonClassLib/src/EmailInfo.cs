/*
 * Converts an email request to a single '@'-separated string and back, with nine fields in a fixed
 * order.
 */
using System;

namespace CommonClassLib
{
    public class EMailInfo : NetParent
    {
        public string MailSet { get; set; }
        public string ToAddress { get; set; }
        public string ToDisplayName { get; set; }
        public string Title { get; set; }
        public int IsTemp { get; set; }
        public string RawInfo { get; set; }
        public string Template { get; set; }
        public int PNum { get; set; }
        public string PList { get; set; }

        public override string MyToString()
        {
            // The address's own '@' signs become '^' so they add no separators, and a null address
            // becomes empty; the other fields must not contain '@'.
            return MailSet + "@" + (ToAddress ?? "").Replace('@', '^') + "@" + ToDisplayName + "@" + Title + "@" + IsTemp.ToString() + "@" + RawInfo + "@" + Template + "@" + PNum.ToString() + "@" + PList;
        }

        /// <summary>
        /// Needs at least nine parts or indexing throws; IsTemp and PNum keep their previous values
        /// when their text isn't an integer.
        /// </summary>
        public override void MyReadString(string temp)
        {
            string[] s = temp.Split('@');

            MailSet = s[0];

            ToAddress = s[1].Replace('^', '@');

            ToDisplayName = s[2];

            Title = s[3];

            int q = 0;
            if (int.TryParse(s[4], out q))
            {
                IsTemp = q;
            }

            RawInfo = s[5];

            Template = s[6];

            if (int.TryParse(s[7], out q))
            {
                PNum = q;
            }

            PList = s[8];

        }



    }
}
