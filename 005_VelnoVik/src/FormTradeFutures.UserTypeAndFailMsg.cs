/*
 * Declares a static user-type flag and a failure-message callback signature.
 */
using BaseLib;


namespace VelnoVik
{
	public partial class FormTradeFutures : DummyDoc, FormInterface
	{
		/// <summary>
		/// Static, so all instances share it; starts as "0".
		/// </summary>
		public static string userType = "0" ;//用户类型，交易员(T)或是客户(C)

		public delegate void ShowFailMsg(string msg);
	}
}
