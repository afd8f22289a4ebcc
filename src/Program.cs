using System;
using System.Windows.Forms;

namespace ArcClientUi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            log4net.Config.BasicConfigurator.Configure();
            Application.EnableVisualStyles();
            ArcClientMain main = new ArcClientMain();
            // Under Mono the menu's grip leaves Help out of the menu's width, and the menu and the
            // Connect box are laid out only when the window's size changes after it is shown.
            main.MainMenuStrip.GripStyle = ToolStripGripStyle.Hidden;
            main.Shown += (sender, e) => { main.Width++; Application.DoEvents(); main.Width--; };
            Application.Run(main);
        }
    }
}
