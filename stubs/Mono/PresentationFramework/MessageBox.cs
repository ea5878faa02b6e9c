// Stand-in for WPF's PresentationFramework under Mono (see the project file): WPF's MessageBox, which the strategies'
// data check and the web-page opening call, shown through WinForms' MessageBox.
namespace System.Windows
{
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return (MessageBoxResult)Forms.MessageBox.Show(messageBoxText);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            return (MessageBoxResult)Forms.MessageBox.Show(messageBoxText, caption);
        }
    }
}
