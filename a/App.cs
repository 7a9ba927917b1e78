namespace a
{
    /// <summary>
    /// The desktop program: shows the main window with its menu panel.
    /// </summary>
    public sealed class dje_zTJ47WE3WRCY32YLK5NPYGF9B8NKQ_ejd : System.Windows.Application
    {
        public static MainWindow mainWindow;

        [System.STAThread]
        public static void Main()
        {
            var app = new dje_zTJ47WE3WRCY32YLK5NPYGF9B8NKQ_ejd();
            mainWindow = new MainWindow();
            app.Run(mainWindow);
        }
    }
}
