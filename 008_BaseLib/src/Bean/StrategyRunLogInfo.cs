/*
 * Pairs a log time text with its log content text.
 */
namespace BaseLib.Bean
{
	public partial class StrategyRunLogInfo
	{
		public string logTime
		{
			get;
			set;
		}

		public string logContent
		{
			get;
			set;
		}
	}
}
