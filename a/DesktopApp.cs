namespace a
{
    /// <summary>
    /// The desktop program: shows the main window with its menu panel.
    /// </summary>
    public sealed class DesktopApp : System.Windows.Application
    {
        public static MainWindow mainWindow;

        [System.STAThread]
        public static void Main()
        {
            var app = new DesktopApp();
            mainWindow = new MainWindow();
            app.Run(mainWindow);
        }
    }
}
