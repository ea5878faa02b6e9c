/*
 * Defines string constants for user configuration items, each holding exactly its own identifier
 * as its value, so code can refer to an item by a checked constant instead of a literal.
 */
namespace BaseLib.Bean
{
    public class UserConfigItem
    {
        /// <summary>
        /// Keep each new constant's value equal to its name; a value that differs from its name
        /// would break the match between identifier and stored text.
        /// </summary>
        public const string Prompt_CrossMax = "Prompt_CrossMax";
        public const string Prompt_ClearHold_YS = "Prompt_ClearHold_YS";
        public const string Common_Order_DoOrderOneButton = "Common_Order_DoOrderOneButton";
        public const string Common_PromptWhenSmartSwitchOn = "Common_PromptWhenSmartSwitchOn";
        public const string Common_PromptWhenSmartSwitchOff = "Common_PromptWhenSmartSwitchOff";
        public const string Common_RestartHour = "Common_RestartHour";
        public const string Common_Restart_HistoryLoginInfo = "Common_Restart_HistoryLoginInfo";
        public const string Common_PromptWhenHoldInfoHiden = "Common_PromptWhenHoldInfoHiden";
        public const string Normal_UpDown_Equal_Tab_Flag = "Normal_UpDown_Equal_Tab_Flag";
        public const string Normal_LeftRight_Equal_Tab_Flag = "Normal_LeftRight_Equal_Tab_Flag";
        public const string Common_CME_BTC_Prompt = "Common_CME_BTC_Prompt";
        public const string Common_CBOE_XBT_Prompt = "Common_CBOE_XBT_Prompt";
        public const string Common_DefaultTradeMode = "Common_DefaultTradeMode";
        public const string Common_Reset_ColumnDisplayFile = "Common_Reset_ColumnDisplayFile";
    }
}
