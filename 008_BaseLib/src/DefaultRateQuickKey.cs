/*
 * Converts key/number pairs to one string and back. Each item is written as the integer key code,
 * "@", then its number, and items are joined with "@@". Parsing splits first on "@@" and then on
 * "@". Exceptions are logged and do not propagate, so callers receive an empty string or a partial
 * list instead of an error.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
	[System.Serializable]
	public class DefaultRateQuickKey
	{
		public Keys Key { get; set; }
		public string DisplayText
		{
			get { return Key.ToStringDisplayValue(); }
		}
		public int DefaultNum { get; set; }

		public string MyToString()
		{
			return ((int)Key).ToString() + "@" + this.DefaultNum;
		}
		public void MyReadString(string text)
		{
			try
			{
				var sings = text.Split('@');
				// A fragment without exactly one "@" leaves Key and DefaultNum at their defaults,
				// and GetList still adds that item to the list.
				if (sings.Length != 2) return;
				this.Key = (Keys)sings[0].Int();
				this.DefaultNum = sings[1].Int();
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
		public static string GetString(BindingList<DefaultRateQuickKey> list)
		{
			try
			{
				if (null == list || list.Count == 0) return "";
				return string.Join("@@", list.Select(x => x.MyToString()));
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return "";
		}
		public static BindingList<DefaultRateQuickKey> GetList(string str)
		{
			var list = new BindingList<DefaultRateQuickKey>();
			try
			{
				if (str.IsNull()) return list;
				// Example: "65@3@@66@1" splits into "65@3" and "66@1", which gives two items.
				foreach (var strTmp in str.Split(new string[] { "@@" }, System.StringSplitOptions.None))
				{
					DefaultRateQuickKey t = new DefaultRateQuickKey();
					t.MyReadString(strTmp);
					list.Add(t);
				}
			}
			catch (System.Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return list;
		}
	}
}
