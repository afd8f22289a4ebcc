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
            Application.Run(new ArcClientMain());
        }
    }
}
