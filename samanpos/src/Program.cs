using System;
using System.Windows.Forms;

namespace samanpos
{
    static class Program
    {
        /// <summary>
        /// Form1 does the sale from the command line in its constructor and exits with its result.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
