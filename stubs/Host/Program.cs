// Stand-in for the trading-terminal host: starts the main form that loads the add-ins beside it.
using System;
using System.Windows.Forms;

namespace BRITEZA.Host
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm());
        }
    }
}
