/*
 * Main WPF window; its constructor loads the XAML-declared content.
 */
using System.Windows;

namespace WpfPicture
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
