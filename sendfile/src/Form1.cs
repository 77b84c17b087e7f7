/*
 * Uploads one file named on the command line to a web service and ends the process with an exit
 * code instead of showing a window: 3 for a rejected argument, 20 for an oversized file, 1 for any
 * read or send failure, 0 on success.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace sendfile
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            string[] arg = System.Environment.GetCommandLineArgs();

            if (arg[6].Length<1)
            {
                System.Environment.Exit(3);
            }

            int maxsize = 0;
            // A missing or unparsable eighth argument leaves 0, which is raised to the 20 KB
            // floor; "100" allows 102400 bytes.
            int.TryParse(arg.Length > 7 ? arg[7] : "", out maxsize);
            if (maxsize < 20)
                maxsize =20;
            
            if (!arg[1].Contains("PLACEHOLDER_PASSPHRASE"))
            {
                System.Environment.Exit(3);
            }
            else
            {
                string fn = arg[5];
                try {
                    FileStream f = new FileStream(fn, FileMode.Open, FileAccess.Read);
                    int size = (int)f.Length;
                    if (size > maxsize * 1024)
                    {
                        f.Close();
                        System.Environment.Exit(20);
                    }
                    byte[] bytes = new byte[size];
                    f.Read(bytes, 0, size);


                    sefaresh.doit service = new sefaresh.doit();
                    // Arguments 2, 3, 4 and 6 travel as one semicolon-terminated string, such as
                    // "a;b;c;d;", alongside the file bytes.
                    service.Savepicture(arg[2] + ";" + arg[3] + ";" + arg[4] + ";" + arg[6] + ";", bytes);

                    f.Close();
                    System.Environment.Exit(0);
                }
                catch
                {
                    System.Environment.Exit(1);
                }
            }
        }
       

    }
}
