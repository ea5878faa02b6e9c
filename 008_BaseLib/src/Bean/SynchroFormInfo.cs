/*
 * Carries the action codes, action type and selected tab and sub-tab names used when switching
 * sub-windows; all are unvalidated text.
 */
namespace BaseLib.Bean
{
    /// <summary>
    /// 实时行情、我的委托、合约子窗体切换参数信息
    /// </summary>
    public class SynchroFormInfo
    {
        public string actionCode { get; set; }
        public string actionSubCode { get; set; }
        public string actionType { get; set; }
        public string searchSelectTab { get; set; }
        public string searchSelectSubTab { get; set; }
    }
}
