/*
 * Checks a web service and, in one mode, stores its reply in SQL Server, reporting the outcome
 * only through the process exit code. The form's constructor reads the command line, and the
 * marker in the first argument picks one of two branches. Each branch sends a GET to the same
 * endpoint with values taken from later arguments, then exits before the form could be shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Data.SqlClient;

namespace b1631
{
    public class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();

            string[] r = System.Environment.GetCommandLineArgs();

           // Exits with -1 when there is no first argument or it holds neither marker; Contains
           // lets a marker sit inside a longer string.
           if (r.Length < 2 || (r[1].Contains("maRPass1288") == false && r[1].Contains("maRPass1289")==false)) System.Environment.Exit(-1);

           // Arguments 2 to 4 fill quantity, product code and price. This branch always exits on
           // its normal paths, so an argument holding both markers never reaches the second
           // branch.
           if (r[1].Contains("maRPass1288") == true)
           {


               HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://api.shop-service.example/api/urlapi?quantity=" + Uri.EscapeDataString(r[2]) + "&productsCode=" + Uri.EscapeDataString(r[3]) + "&price=" + Uri.EscapeDataString(r[4]) + "&username=api-user@example.com&password=API_PASSWORD");
               req.Method = "get";
               req.KeepAlive = true;
               req.ContentType = "appication/json";
               req.ContentType = "application/x-www-form-urlencoded";



               HttpWebResponse response = null;
               // HttpWebRequest raises WebException for a failed connection or a non-success
               // status, so these cases end with 0, the same code as a negative answer.
               try { response = (HttpWebResponse)req.GetResponse(); }
               catch (WebException) { System.Environment.Exit(0); }

               string data = "";

               using (StreamReader reader = new StreamReader(response.GetResponseStream()))
               {
                   data = reader.ReadToEnd();
               }

               // Only a body equal to "true" ignoring case, such as "TRUE", gives 1; "true\n"
               // gives 0, since nothing is trimmed.
               if (data.ToLower() == "true")
               {
                   System.Environment.Exit(1);

               }
               else
               {
                   System.Environment.Exit(0);
               }




           }


           // Arguments 2 and 3 become the from and to bounds.
           if (r[1].Contains("maRPass1289") == true)
           {
               HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://api.shop-service.example/api/urlapi?from=" + Uri.EscapeDataString(r[2]) + "&to=" + Uri.EscapeDataString(r[3]) + "&username=api-user@example.com&password=API_PASSWORD");
               req.Method = "get";
               req.KeepAlive = true;
               req.ContentType = "appication/json";
               req.ContentType = "application/x-www-form-urlencoded";



               HttpWebResponse response = null;
               try { response = (HttpWebResponse)req.GetResponse(); }
               catch (WebException) { System.Environment.Exit(0); }

               string data = "";

               using (StreamReader reader = new StreamReader(response.GetResponseStream()))
               {
                   data = reader.ReadToEnd();
               }

               // An empty reply skips the database and exits with 0.
               if (data.Length > 0)
               {

                   SqlConnection conn = new SqlConnection();
                   try
                   {
                       SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                       // Arguments 4 and 5 join as server and instance, so "host" and "SQLEXPRESS"
                       // give "host\SQLEXPRESS"; argument 6 names the database.
                       csb.DataSource = r[4] + "\\" + r[5];
                       csb.InitialCatalog = r[6];
                       csb.UserID = "sa";
                       csb.Password = System.Configuration.ConfigurationManager.AppSettings["DbPassword"];
                       conn.ConnectionString = csb.ConnectionString;
                       conn.Open();


                       SqlCommand cmd = new SqlCommand("", conn);

                       // The reply is passed as a parameter, while dum1 and dum2 get the fixed
                       // values 1000 and an empty string.
                       cmd.Parameters.Add(new SqlParameter("@sh",data));
                       cmd.CommandText = "insert into onlinesh1(dum1,dum2,sh) values(1000,'',@sh)";
                       cmd.ExecuteNonQuery();

                       // Code 1 means the insert succeeded; any exception while opening or
                       // inserting exits with 0.
                       System.Environment.Exit(1);
                   }
                   catch (Exception) { System.Environment.Exit(0); }
                   conn.Close();


               }
               System.Environment.Exit(0);

           }
        }

       

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 246);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;


    }
}
