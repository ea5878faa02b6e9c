/*
 * Nested data holders with no behaviour: one pairs a StrategyCombination with a decimal Num, the
 * other holds Ins with integer target and real counts.
 */
using BaseLib;

namespace VelnoVik
{
	public partial class FormStrategy3 : DummyDoc, FormInterface
	{
		public class QueryInfoOrder
		{
			public StrategyCombination Strategy { get; set; }

			public decimal Num { get; set; }
		}

		public class OrderInfoContract
		{
			/// <summary>
			/// A public field rather than a property, unlike the other members.
			/// </summary>
			public bool IsActiveIns;

			public string Ins { get; set; }

			public int TargetNum { get; set; }

			public int RealNum { get; set; }
		}
	}
}
