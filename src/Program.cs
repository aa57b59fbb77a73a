using System;
using System.Windows.Forms;

namespace PntBreak2
{
    static class Program
    {
        /// <summary>
        /// PntBreak2.exe [pointsfile [H V]]: the points file and the plane (1..3 on each axis)
        /// that frmPntBreak2_Shown reads.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0) { GlobalVars.strCommandLineFileSpec = args[0]; }
            if (args.Length > 2)
            {
                int.TryParse(args[1], out GlobalVars.HAxisPlot_cmdLine);
                int.TryParse(args[2], out GlobalVars.VAxisPlot_cmdLine);
            }
            Application.EnableVisualStyles();
            Application.Run(new frmPntBreak2());
        }
    }
}
