/*
 * Carries one exception report (user, endpoint, message, source) and converts it to and from a
 * single '@'-separated line. MyPropToString gives the matching column names in the same order.
 */
using System;
using System.Linq;
using System.Text;
namespace CommonClassLib
{
    [Serializable()]
    public class ExceptionLogInfo : NetParent
    {
        public string userId { get;set;}

        public string userIpPort { get; set; }

        public string exceptionInfo { get; set; }

        public string exceptionSource { get; set; }

        public override string MyToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            // A null property is appended as nothing, so it reads back as an empty string, not
            // null.
            strBuilder.Append(userId).Append("@").Append(userIpPort).Append("@").Append(exceptionInfo).Append("@").Append(exceptionSource);
            return strBuilder.ToString();
        }
        public override void MyReadString(string temp)
        {
            try
            {
                // Values must not contain '@', or later fields shift. Fewer than four parts makes
                // the indexing throw, and that is rethrown as a ZDException below.
                string[] temps = temp.Split('@');
                userId = temps[0];
                userIpPort = temps[1];
                exceptionInfo = temps[2];
                exceptionSource = temps[3];
            }
            catch (Exception ex)
            {
                throw new ZDException(ex, "CommonClassLib", "ExceptionLogInfo", "MyReadString", LogLevel.SYSTEMERROR);
            }
        }
        public static string MyPropToString()
        {
            try
            {
                return "userId@userIpPort@exceptionInfo@exceptionSource";
            }
            catch (Exception ex)
            {
                throw new ZDException(ex, "CommonClassLib", "ExceptionLogInfo", "MyPropToString", LogLevel.SYSTEMERROR);
            }
        }
    }
}
