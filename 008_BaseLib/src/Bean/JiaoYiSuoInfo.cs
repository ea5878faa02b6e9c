/*
 * Exchange record with no change events, where nameAndcode returns only code and not name.
 */
using CommonClassLib;

namespace BaseLib.Bean
{
	public partial class JiaoYiSuoInfo
	{
		public string name { get; set; }
		public string code { get; set; }
		public string nameAndcode {
			get {
				return code;
			} }
		public string FSettleType { get; set; }
		public Exchange exchange{ get; set; }
	}
}
