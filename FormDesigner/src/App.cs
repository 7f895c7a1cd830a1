using System;
using System.Windows;

namespace FormDesigner
{
    /// <summary>
    /// The start: as the Silverlight host does, shows a new MainPage as the root visual.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            Startup += (s, e) => new Window { Title = "Form Designer", Content = new MainPage() }.Show();
        }

        [STAThread]
        public static void Main()
        {
            new App().Run();
        }
    }
}
