// Stand-in for the host application's executable: a plain main window until it is closed. This is
// what the archiver's Run button starts.
using System;
using System.Windows.Forms;

namespace FenvoLin.Host
{
    public class HostWindow : Form
    {
        public HostWindow()
        {
            Text = "FenvoLin host (stand-in)";
        }
    }

    public static class Program
    {
        internal static HostWindow MainWindow;

        [STAThread]
        static void Main()
        {
            Application.Run(MainWindow = new HostWindow());
        }
    }
}
