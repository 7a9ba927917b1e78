/*
 * A WPF menu panel whose open item dims and disables the content grid under a loading overlay, and
 * whose close item collapses the panel on the main window.
 */
namespace a
{
    public sealed partial class MenuPanel : System.Windows.Controls.UserControl
    {
        public MenuPanel()
        {
            InitializeComponent();
        }

        private void ShowOverlay()
        {
            contentGrid.IsEnabled = false;
            contentGrid.Opacity = 0.5;
            overlayGrid.Visibility = System.Windows.Visibility.Visible;
            var view = new App.Controls.LoadingOverlay();
            // Clearing first keeps a single overlay view, even when the open item is selected more
            // than once.
            overlayGrid.Children.Clear();
            overlayGrid.Children.Add(view);
        }

        private void MenuList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Clearing the selection at once lets the same item raise its Selected event again on
            // a later click.
            menuList.UnselectAll();
        }

        private void OpenItem_Selected(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowOverlay();
        }

        private void CloseItem_Selected(object sender, System.Windows.RoutedEventArgs e)
        {
            DesktopApp.mainWindow.menuPanel.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
