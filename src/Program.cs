using System;
using System.Windows.Forms;

namespace IT6302
{
    static class Program
    {
        /// <summary>
        /// Opens the control panel on the instrument at the address given on the command line, by
        /// default 1.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int iHardwareAddr = args.Length > 0 ? Convert.ToInt32(args[0]) : 1;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new IT6302Form(iHardwareAddr, new CMeasureData(), true, 1));
        }
    }
}
