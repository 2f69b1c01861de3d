using System;
using System.Windows;
using CoverPanel;


namespace CoverPanelExample
{
    /// <summary>
    /// Hosts the control in one maximized, borderless window, so it fills the screen as
    /// inkMouseDown expects.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main()
        {
            Window window = new Window();
            window.WindowState = WindowState.Maximized;
            window.WindowStyle = WindowStyle.None;
            window.Content = new CoverPanelControl();

            new Application().Run(window);
        }
    }
}
