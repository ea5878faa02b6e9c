/*
 * Exposes fill information under BaseLib by inheriting FilledResponseInfo unchanged.
 */
namespace BaseLib
{
    /// <summary>
    /// 成交信息类
    /// </summary>
    public class FilledData : CommonClassLib.FilledResponseInfo
    {
        public FilledData()
        {
        }        
    }
}
