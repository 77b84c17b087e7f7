using System;
using System.Windows.Forms;

namespace sendfile
{
    static class Program
    {
        /// <summary>
        /// Form1 uploads the file named on the command line in its constructor and exits with its result.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
