using System.Windows;
using System.Windows.Threading;
using CommonFunction;

namespace WpfPicture {
	/// <summary>
	/// App.xaml 的交互逻辑
	/// </summary>
	public partial class App : System.Windows.Application {
    }
}
