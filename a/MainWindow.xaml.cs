/*
 * The window DesktopApp runs; its constructor only loads its XAML content.
 */
namespace a
{
    public sealed partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
