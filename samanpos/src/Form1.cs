using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SAMAN_PcToPos;

namespace samanpos
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        public Form1()
        {
            InitializeComponent();

            // The first argument must be there and contain the fixed token, or the program exits
            // with -1 before touching the port.
            if (Environment.GetCommandLineArgs().Length < 2 || !((string[])Environment.GetCommandLineArgs())[1].Contains("maRPass1288")) Environment.Exit(-1);

            //چک کردن مبلغ تراکنش
            double TransFee = 0;
            try
            {
                // A missing or unparsable amount exits with -2.
                TransFee = double.Parse(Environment.GetCommandLineArgs()[2]);
            }
            catch
            {
                Environment.Exit(-2);
            }
            // Amounts below 1000 exit with -3.
            if (TransFee < 1000) Environment.Exit(-3);

            //شماره فاکتور
            string Item2, InvoiceNo = "";
            if (Environment.GetCommandLineArgs().Count() > 3) InvoiceNo = Environment.GetCommandLineArgs()[3];

            //مشتری
            string Item1, Customer = "";
            if (Environment.GetCommandLineArgs().Count() > 4)
                Customer = Environment.GetCommandLineArgs()[4];

            // The "0" default keeps the 16-digit check false when no card number comes back.
            string CustomerPan = "0";
            string ResponseCodeAfterTrans = "", ConfirmTransAfterTrans = "";

            // ایجاد یک شی از این کلاس 
            TTerminal cPort = new TTerminal("COM1");

            try
            {
                // The port is closed first in case it was left open.
                if (cPort.IsPortOpen) cPort.ClosePort();
                //باز کردن پورت ارتباطی با  زبان خارجی از داخل دی ال ال و ارسال اطلاعات
                cPort.OpenPort();

                //رشته ای که برای ارسال به دستگاه ها  پی او اس استفاده می گردد
                string SendDataToPort = "";
                if (InvoiceNo.Length > 0)
                {
                    //فاکتور فروش
                    Item2 = "<Item2>شماره فاکتور</Item2>" + Environment.NewLine +
                        "<Value2>" + InvoiceNo + "</Value2>" + Environment.NewLine +
                        "<Printed2>1</Printed2>" + Environment.NewLine;

                    SendDataToPort += Item2;
                }
                if (Customer.Length > 0)
                {
                    Item1 = "<Item1>مشتری</Item1>" + Environment.NewLine +
                         "<Value1>" + Customer + "</Value1>" + Environment.NewLine +
                         "<Printed1>1</Printed1>" + Environment.NewLine;
                    SendDataToPort += Item1;
                }
                // The whole amount is sent as both the total and the single line amount.
                SendDataToPort += "<TotalFee>" + TransFee.ToString() + "</TotalFee>" + Environment.NewLine +
                 "<PrgVer>" + "2.0.0.1" + "</PrgVer>" + Environment.NewLine +
                 "<Amount1>" + TransFee.ToString() + "</Amount1>";
                if (cPort.SendToCOM(SendDataToPort))
                {
                    // This polls with no pause until the terminal answers or 60 seconds pass.
                    DateTime InTime = DateTime.Now;
                    //تا دریافت نتیجه در صورت  عدم پاسخ 60 ثانیه منتظر می ماند
                    while (cPort.XmlRecieveState == "" && DateTime.Now.Subtract(InTime).TotalSeconds <= 60) { }
                    if (cPort.XmlRecieveState == "XMLRecive")
                    {
                        //XML نتیجه ارتباط به فرمت 

                        string XmlRecieved = cPort.XmlRecieve;


                        // The reply is a run of sibling elements with no single root, and
                        // XDocument.Parse needs exactly one root, so it is wrapped here first.
                        XmlRecieved = "<Root>" + XmlRecieved + "</Root>";

                        //پیام نمایشی سیستم  برای اطلاعات دریافت شده
                        string ReturnedMessage = cPort.ReturnedMessage;
                        XDocument root = XDocument.Parse(XmlRecieved);

                        // A missing element makes .Value throw, which the empty catch swallows;
                        // fields read before the failure keep their values.
                        string TerminalId = root.Root.Element("TerminalId").Value;
                        string SerialNumber = root.Root.Element("SerialNumber").Value;
                        string BatchNumber = root.Root.Element("BatchNumber").Value;
                        CustomerPan = root.Root.Element("CustomerPan").Value;
                        string DateTim = root.Root.Element("DateTime").Value;
                        ResponseCodeAfterTrans = root.Root.Element("ResponseCode").Value;
                        string ReferenceNumber = root.Root.Element("ReferenceNumber").Value;
                        string TraceNumber = root.Root.Element("TraceNumber").Value;
                        ConfirmTransAfterTrans = root.Root.Element("ConfirmTransaction").Value;
                    }
                    else
                    {
                        string XmlError = cPort.XmlError;
                    }
                }

            }
            catch
            {
            }


            cPort.ClosePort();

            // A confirmed sale exits with the first four and last four digits of the 16-digit card
            // number joined; for example, a card starting 6037 and ending 1234 exits with
            // 60371234.
            if (ConfirmTransAfterTrans == "Yes" && CustomerPan.Length == 16)
            {
                Environment.Exit(int.Parse(CustomerPan.Substring(0, 4) + CustomerPan.Substring(12, 4)));
            }
            else
            {
                // With no confirmation, the terminal's response code becomes the exit code; with
                // no reply at all, the exit code is -4.
                if (ResponseCodeAfterTrans.Length > 0)
                {
                    Environment.Exit(int.Parse(ResponseCodeAfterTrans));
                }
                else
                {
                    Environment.Exit(-4);
                }
            }




        }
    }
}
