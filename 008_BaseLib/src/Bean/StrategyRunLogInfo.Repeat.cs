/*
 * Holds one strategy run log entry as time text and content text.
 */
namespace BaseLib.Bean
{
    public class StrategyRunLogInfo
    {
        public string logTime { get; set; }
        public string logContent { get; set; }
    }
}
