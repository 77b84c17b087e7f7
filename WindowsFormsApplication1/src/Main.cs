/*
 * Drives a card terminal from a Windows form, as a launcher and as a manual test screen. When
 * started with a key argument and an amount, the constructor runs a sale at once, and the sale
 * result handler ends the process with an exit code built from the card number. Every operation
 * shares the one PcPosBusiness instance: a click handler overwrites its connection, amount and
 * timeout properties, then starts a sync or async call. Async results come back through
 * OnPcPosResult, which each path subscribes to before the call and leaves in its result handler.
 * Device search fills the tree whose selected node the bill and inquiry paths read.
 */
using PcPosDll;
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace WindowsFormsApplication1
{
    public partial class Main : Form
    {
        /// <summary>
        /// Shared by every transaction path; each click handler sets the properties it needs just
        /// before starting a call, so settings left by an earlier operation stay in place unless
        /// overwritten.
        /// </summary>
        public PcPosBusiness PcPos = new PcPosBusiness();
        /// <summary>
        /// Device discovery; its OnSearchPcPos event fills radTreeView1, whose nodes the bill and
        /// inquiry handlers later read for IP and port.
        /// </summary>
        public PcPosDiscovery searchPos = new PcPosDiscovery();
        public string AssemblyVersion => System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Endpoint for the launched sale, taken from command-line arguments 3 and 4. When the
        /// arguments are missing, these stay empty.
        /// </summary>
        string ip = "";
        string port = "";

        public Main()
        {
            InitializeComponent();

            try
            {
                // args[0] is the executable path, so args[1] is the first user argument. A missing
                // args[1] throws IndexOutOfRangeException, which the outer catch turns into exit
                // code 0.
                string[] args = Environment.GetCommandLineArgs();
                // Any first argument that does not contain the expected key string ends the
                // process with code -1 before any terminal work.
                if (!args[1].Contains("LAUNCH_KEY_PLACEHOLDER"))
                {
                    Environment.Exit(-1);
                }

                long amount = 0;
                try
                {
                    // A non-numeric or missing amount argument ends the process with code -2. A
                    // value outside the long range also throws here and takes the same exit.
                    amount = long.Parse(args[2]);
                }
                catch
                {
                    Environment.Exit(-2);
                }
                // Amounts below 1000 end the process with code -3, so 999 exits and 1000 proceeds.
                if (amount < 1000)
                {
                    Environment.Exit(-3);
                }

                // IP and port are optional positional arguments. Without them, ip and port stay
                // empty, and the sale path's int.Parse(port) throws into the outer catch, giving
                // exit 0.
                if (args.Length > 3)
                {
                    ip = args[3];
                }
                if (args.Length > 4)
                {
                    port = args[4];
                }

                // The launched sale reads its amount from the sale tab's amount box, so the parsed
                // value has to be written there before the click handler runs.
                txtPayAmount.Text = amount.ToString();
                // Starts the sale before the form is shown and before Form1_Load. It takes the
                // async path, because the designer sets the Async radio button to On.
                // txtMultiMerchant is still empty, so the multi-merchant block is skipped.
                button1_Click(null, null);
            }
            catch
            {
                // Any exception from argument handling or from starting the sale exits with code
                // 0. The same code results whether args[1] or the port is missing.
                Environment.Exit(0);
            }

            // Only reached when the constructor did not exit. On the async path, that means the
            // sale is already running when the version is appended to the title.
            Text = Text + " - نسخه " + AssemblyVersion;
        }

        /// <summary>
        /// Sealing the override means the assignment to Text in the constructor cannot dispatch to
        /// an override in a further derived class.
        /// </summary>
        public sealed override string Text { get => base.Text; set => base.Text = value; }

        /// <summary>
        /// Runs after the constructor, so these defaults do not affect the sale the constructor
        /// already started.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            cmbSearchType.SelectedIndex = 0;

            // Index 2 is the third entry. Its text contains "3", so button1_Click maps it to
            // MultiMerchantMode.MultiNewPercent.
            cmbxDivideType.SelectedIndex = 2;

            cmbConncectionType.SelectedIndex = 0;
            // Fills the port list from PcPosBusiness. The serial branches refuse to run when no
            // entry is selected.
            cmbSerialPort.Items.AddRange(PcPos.GetSerialPort().ToArray());
            cmbConncectionType.SelectedIndex = 0;
            // Repeats the designer's default, so async is the initial mode when the form opens.
            radRadioButtonAsync.IsChecked = true;
            radRadioButtonSync.IsChecked = false;


        }

        /// <summary>
        /// Sale button. Its caption doubles as state: the idle caption starts a sale and switches
        /// to the cancel caption, which aborts the running operation on the next click.
        /// PcPosSaleResult restores the idle caption.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (SaleAction.Text == "خرید")
            {
                // Clears the sale, bill and inquired-sale result boxes, and the inquiry id input,
                // before a new sale. The organization tab's fields are not cleared.
                CleanResult();
                #region انفرادی مدل جدید
                PcPos.PcPosSerialNo = txtPayPosSerialNo.Text;
                #endregion

                #region چندگانه مدل جدید
                // An empty box means a single-merchant sale, and SetMultiMerchantsData is not
                // called on this click.
                if (txtMultiMerchant.Text.Length > 0)
                {
                    var multiMerchants = new System.Collections.Generic.List<MultiMerchantPosDevider>();
                    // Expected input is "value:index" pairs separated by commas. "1:10,2:10,3:80"
                    // gives three entries: Value "1" with Index 10, Value "2" with Index 10, and
                    // Value "3" with Index 80. An item without ':' or with a non-integer after it
                    // throws.
                    var multi = txtMultiMerchant.Text.Split(',');
                    for (int i = 0; i < multi.Length; i++)
                    {
                        var item = multi[i];
                        var merchant = new MultiMerchantPosDevider
                        {
                            Value = item.Split(':')[0],
                            Index = int.Parse(item.Split(':')[1])
                        };
                        multiMerchants.Add(merchant);
                    }
                    // Each divide-type entry begins with its digit, and the checks run from 1 to
                    // 4, so the first digit found picks the mode. Nothing is set if no digit
                    // matches.
                    if (cmbxDivideType.SelectedItem.ToString().Contains("1"))
                        PcPos.SetMultiMerchantsData(multiMerchants, MultiMerchantMode.MultiLegacyPercent);
                    else if (cmbxDivideType.SelectedItem.ToString().Contains("2"))
                        PcPos.SetMultiMerchantsData(multiMerchants, MultiMerchantMode.MultiLegacyAmount);
                    else if (cmbxDivideType.SelectedItem.ToString().Contains("3"))
                        PcPos.SetMultiMerchantsData(multiMerchants, MultiMerchantMode.MultiNewPercent);
                    else if (cmbxDivideType.SelectedItem.ToString().Contains("4"))
                        PcPos.SetMultiMerchantsData(multiMerchants, MultiMerchantMode.MultiNewAmount);
                }
                #endregion

                RadTreeNode Node = radTreeView1.SelectedNode;

                // Forces the first connection entry, "Lan/Ethernet", so the sale takes the LAN
                // branch whatever the user chose.
                cmbConncectionType.SelectedIndex = 0;
                if (cmbConncectionType.SelectedItem.ToString().Contains("Lan"))
                {
                    // The sale connects to the endpoint from the command line, not to the node
                    // selected in the search tree.
                    PcPos.PcPosIp = ip;
                    // int.Parse throws FormatException on an empty or non-numeric port. That
                    // propagates to the caller, which is the constructor's catch when launched
                    // with arguments.
                    PcPos.PcPosPort = int.Parse(port);
                    PcPos.PcPosMode = PcPosConnectionType.PcPosTcpIp;
                    PcPos.Pc2PosAmount = txtPayAmount.Text;

                    PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                    PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                    #region  ASYNC
                    // Connection, amount and timeouts are all assigned above before either call,
                    // because the call uses whatever PcPos holds at that moment.
                    if (radRadioButtonAsync.IsChecked)
                    {
                        // Subscribes before starting, so a result raised right after
                        // AsyncPcPosSaleTransaction is not missed. Each click adds another
                        // subscription, so the result handler must remove it.
                        PcPos.OnPcPosResult += PcPosSaleResult;
                        PcPos.AsyncPcPosSaleTransaction();
                        SaleAction.Text = "لغو خرید";
                    }
                    #endregion
                    #region  SYNC
                    else if (radRadioButtonSync.IsChecked)
                    {
                        SaleAction.Text = "لغو خرید";
                        // The sync call blocks the UI thread until it returns a PosResult. That
                        // result goes through the same handler as the async event, with a null
                        // sender.
                        PcPosSaleResult(null, PcPos.SyncPcPosSaleTransaction());
                    }
                    #endregion
                }
                else if (cmbConncectionType.SelectedItem.ToString().Contains("Serial"))
                {
                    // Serial mode needs a COM port chosen from the list filled in Form1_Load;
                    // otherwise only a message is shown and nothing starts.
                    if (cmbSerialPort.SelectedItem != null)
                    {
                        PcPos.ComPortName = cmbSerialPort.SelectedItem.ToString();
                        PcPos.Pc2PosAmount = txtPayAmount.Text;
                        PcPos.PcPosMode = PcPosConnectionType.PcPosCom;

                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                        #region  ASYNC
                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPosSaleResult;
                            PcPos.AsyncPcPosSaleTransaction();
                            SaleAction.Text = "لغو خرید";
                        }
                        #endregion

                        #region  Sync
                        else if (radRadioButtonSync.IsChecked)
                        {
                            SaleAction.Text = "لغو خرید";
                            PcPosSaleResult(null, PcPos.SyncPcPosSaleTransaction());
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پورت سریال ارتباطی   مورد نظر الزامیست.");
                }
                else
                    MessageBox.Show("انتخاب مد ارتباطی  مورد نظر الزامیست.");
            }
            else if (SaleAction.Text == "لغو خرید")
            {
                // Asks the library to stop the running transaction and restores the idle caption
                // straight away, without waiting for a result.
                PcPos.AbortPcPosOperation();
                SaleAction.Text = "خرید";
            }
        }

        /// <summary>
        /// Resets result boxes on the sale, bill and inquired-sale tabs. The sale and bill handlers
        /// call it before starting, so stale values from an earlier transaction are not shown next
        /// to a new one.
        /// </summary>
        private void CleanResult()
        {
            PacketType.Text = "";
            ResponseCode.Text = "";
            Amount.Text = "";
            CardNo.Text = "";
            ProccessingCode.Text = "";
            TransactionNo.Text = "";
            TransactionTime.Text = "";
            transactionDate.Text = "";
            RRN.Text = "";
            ApprovalCode.Text = "";
            Terminal.Text = "";
            Merchant.Text = "";
            OptionalField.Text = "";
            PcPosStatus.Text = "";

            BillPacketType.Text = "";
            BillProcessingCode.Text = "";
            BillAmount.Text = "";
            BillCardNo.Text = "";
            BillResponseCode.Text = "";
            BillTransactionNo.Text = "";
            BillTransactionTime.Text = "";
            BilltransactionDate.Text = "";
            BillRRN.Text = "";
            BillApprovalCode.Text = "";
            BillTerminal.Text = "";
            BillMerchant.Text = "";
            BillOptionalField.Text = "";
            BillPcPosStatus.Text = "";


            textInquiredSaleSaleId.Text = "";
            txtPacketTypeInquiredSale.Text = "";
            txtInquiredSaleResponseCode.Text = "";
            txtInquiredSaleCardNo.Text = "";
            txtInquiredSalePrcosseingCode.Text = "";
            txtInquiredSaleTransactionNo.Text = "";
            txtInquiredSaleTransactionTime.Text = "";
            txtInquiredSaletransactionDate.Text = "";
            txtInquiredSaleSerialNo.Text = "";
            txtInquiredSaleAmount.Text = "";
            txtInquiredSaleRRN.Text = "";
            txtInquiredSaleApprovalCode.Text = "";
            txtInquiredSaleTerminal.Text = "";
            txtInquiredSaleMerchant.Text = "";
            txtInquiredSaleOptinalField.Text = "";
            txtInquiredSalePcPosStatus.Text = "";
        }

        /// <summary>
        /// Handles both sync and async sale results. It fills the sale tab, then ends the process,
        /// so it runs at most once per process.
        /// </summary>
        private void PcPosSaleResult(object sender, PosResult e)
        {
            // Invoke marshals onto the UI thread when the event arrives from another thread.
            // Called from the UI thread, as on the sync path, it runs the delegate directly.
            Invoke(new MethodInvoker(delegate
            {
                PacketType.Text = e.PacketType;
                ResponseCode.Text = e.ResponseCode;
                Amount.Text = e.Amount;
                CardNo.Text = e.CardNo;
                ProccessingCode.Text = e.ProccessingCode;
                TransactionNo.Text = e.TransactionNo;
                TransactionTime.Text = e.TransactionTime;
                transactionDate.Text = e.transactionDate;
                RRN.Text = e.RRN;
                ApprovalCode.Text = e.ApprovalCode;
                Terminal.Text = e.Terminal;
                Merchant.Text = e.Merchant;
                OptionalField.Text = e.OptionalField;
                PcPosStatus.Text = e.PcPosStatus;

                SaleAction.Text = "خرید";
                // Only the async path subscribed this handler, so only then is there a
                // subscription to remove.
                if (!radRadioButtonSync.IsChecked)
                    PcPos.OnPcPosResult -= PcPosSaleResult;
                // The exit code is built from the card number shown. A number longer than 8
                // characters keeps its first four characters and the four starting at index 12 (or
                // its last four, when shorter than 16), so "6037991234567890" becomes "60377890"
                // and the process exits with 60377890. A number of up to 8 characters is used as
                // it is, and an empty one becomes "0". Eight digits always fit in an int.
                string cardDigits = CardNo.Text;
                if (cardDigits.Length > 8)
                {
                    cardDigits = cardDigits.Substring(0, 4) + cardDigits.Substring(Math.Min(12, cardDigits.Length - 4), 4);
                }
                if (cardDigits.Length < 1)
                {
                    cardDigits = "0";
                }
                Environment.Exit(int.Parse(cardDigits));
            }));
        }





        #region search
        /// <summary>
        /// Search button, with the same caption-as-state toggle as the sale button. The idle
        /// caption clears the tree and starts a search; the other caption detaches the handler and
        /// aborts.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (btnSearchPos.Text.Equals("جستجو"))
            {
                radTreeView1.Nodes.Clear();

                // Matches the combo box text exactly, including the trailing space in the terminal
                // entry. The box is not a drop-down list, so typed text that matches no entry
                // falls to default and searches for all devices.
                switch (cmbSearchType.Text)
                {
                    case "همه":
                        {
                            searchPos.SearchPcPos(100, 5000);
                            break;
                        }
                    case "شماره ترمینال ":
                        {
                            searchPos.SearchPcPosByTerminalId(100, 5000, txtSearchValue.Text);
                            break;
                        }
                    case "شماره مشتری":
                        {
                            searchPos.SearchPcPosByMerchantId(100, 5000, txtSearchValue.Text);
                            break;
                        }
                    case "نام فروشگاه":
                        {
                            searchPos.SearchPcPosByMerchantName(100, 5000, txtSearchValue.Text);
                            break;
                        }
                    case "ادرس Ip":
                        {
                            searchPos.SearchPcPosByIp(100, 5000, txtSearchValue.Text);
                            break;
                        }
                    default:
                        {
                            searchPos.SearchPcPos(100, 5000);
                            break;
                        }
                }


                // Subscribed after the search call, so the handler is attached once per started
                // search. searchPos_OnSearchPcPos removes it when results arrive.
                searchPos.OnSearchPcPos += searchPos_OnSearchPcPos;
                btnSearchPos.Text = "لغو جستجو";
            }
            else
            {
                // Detaching before aborting keeps a late result from filling the tree after the
                // user cancelled.
                searchPos.OnSearchPcPos -= searchPos_OnSearchPcPos;
                searchPos.AborSearchOperation();
                btnSearchPos.Text = "جستجو";
            }


        }

        /// <summary>
        /// Builds one checkbox node per device, with four children in a fixed order: merchant id,
        /// terminal id, IP, then port. The bill and inquiry handlers depend on that order.
        /// </summary>
        private void searchPos_OnSearchPcPos(object sender, System.Collections.Generic.IEnumerable<PosDevice> SearchResult)
        {
            Invoke(new MethodInvoker(delegate
            {
                foreach (var device in SearchResult)
                {
                    // The header shows the merchant name. Its children sit at indexes 0 to 3,
                    // which is why the payment paths require Nodes.Count > 3 and read Nodes[2] as
                    // the IP and Nodes[3] as the port.
                    RadTreeNode header = new RadTreeNode(device.MerchantName)
                    {
                        CheckType = CheckType.CheckBox
                    };
                    header.Nodes.Add(new RadTreeNode(device.MerchantId));
                    header.Nodes.Add(new RadTreeNode(device.TerminalId));
                    header.Nodes.Add(new RadTreeNode(device.IpAdress));
                    header.Nodes.Add(new RadTreeNode(device.Port));
                    radTreeView1.Nodes.Add(header);
                    radTreeView1.Update();
                    radTreeView1.Refresh();
                }
                // The binding source also receives the result sequence. The tree nodes above are
                // added directly, one device at a time.
                posDeviceBindingSource.DataSource = SearchResult;
                btnSearchPos.Text = "جستجو";
            }));
            // Runs on the raising thread after Invoke has finished updating the UI, so each search
            // delivers to this handler once.
            searchPos.OnSearchPcPos -= searchPos_OnSearchPcPos;
        }
        #endregion

        #region Payment
        /// <summary>
        /// Bill payment button, using the caption-as-state toggle. Unlike the sale, it honours the
        /// chosen connection type and, on LAN, takes the endpoint from the selected search node.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            if (BillAction.Text == "پرداخت قبض")
            {
                CleanResult();
                // Bill and payment identifiers are handed to PcPos before the transaction starts.
                // The same shared instance carries them into the call below.
                PcPos.SetBillInfo(BillId.Text, BillPayId.Text);
                #region انفرادی مدل جدید
                PcPos.PcPosSerialNo = BillSerialNo.Text;
                #endregion
                radTreeView1.Update();
                RadTreeNode Node = radTreeView1.SelectedNode;

                if (cmbConncectionType.SelectedItem.ToString().Contains("Lan"))
                {
                    // SelectedNode must be a device node from the search tree. A child node has no
                    // children of its own, so it is refused like no selection.
                    if (Node != null && Node.Nodes.Count > 3)
                    {
                        // Nodes[2] holds the IP and Nodes[3] the port, in the order
                        // searchPos_OnSearchPcPos added them. Convert.ToInt32 throws if the port
                        // text is not an integer.
                        PcPos.PcPosIp = Node.Nodes[2].Text;
                        PcPos.PcPosPort = Convert.ToInt32(Node.Nodes[3].Text);
                        PcPos.PcPosMode = PcPosConnectionType.PcPosTcpIp;
                        // The amount comes from the sale tab's amount box, not from a box on this
                        // tab.
                        PcPos.Pc2PosAmount = txtPayAmount.Text;

                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                        #region  ASYNC
                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPosPayBillResult;
                            BillAction.Text = "لغو پرداخت قبض";
                            PcPos.AsyncPcPosPayBillTransaction();
                        }
                        #endregion

                        #region  SYNC

                        else if (radRadioButtonSync.IsChecked)
                        {
                            BillAction.Text = "لغو پرداخت قبض";
                            PcPosPayBillResult(null, PcPos.SyncPcPosBillTransaction());
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پوز مورد نظر الزامیست.");
                }
                else if (cmbConncectionType.SelectedItem.ToString().Contains("Serial"))
                {
                    if (cmbSerialPort.SelectedItem != null)
                    {
                        PcPos.ComPortName = cmbSerialPort.SelectedItem.ToString();
                        PcPos.Pc2PosAmount = txtPayAmount.Text;
                        PcPos.PcPosMode = PcPosConnectionType.PcPosCom;

                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                        #region  ASYNC
                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPosPayBillResult;
                            PcPos.AsyncPcPosPayBillTransaction();
                            BillAction.Text = "لغو پرداخت قبض";
                        }
                        #endregion

                        #region  SYNC
                        else if (radRadioButtonSync.IsChecked)
                        {
                            BillAction.Text = "لغو پرداخت قبض";
                            PcPosPayBillResult(null, PcPos.SyncPcPosBillTransaction());
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پورت سریال ارتباطی   مورد نظر الزامیست.");
                }
                else
                    MessageBox.Show("انتخاب مد ارتباطی  مورد نظر الزامیست.");
            }
            else if (BillAction.Text == "لغو پرداخت قبض")
            {
                PcPos.AbortPcPosOperation();
                BillAction.Text = "پرداخت قبض";
            }
        }

        /// <summary>
        /// Fills the bill tab from a PosResult. Unlike the sale handler, it does not exit, so it
        /// can run many times in one session. The sync paths of the two inquiry handlers also call
        /// it.
        /// </summary>
        private void PcPosPayBillResult(object sender, PosResult e)
        {
            Invoke(new MethodInvoker(delegate
            {
                BillPacketType.Text = e.PacketType;
                BillResponseCode.Text = e.ResponseCode;
                BillAmount.Text = e.Amount;
                BillCardNo.Text = e.CardNo;
                BillProcessingCode.Text = e.ProccessingCode;
                BillTransactionNo.Text = e.TransactionNo;
                BillTransactionTime.Text = e.TransactionTime;
                BilltransactionDate.Text = e.transactionDate;
                BillRRN.Text = e.RRN;
                BillApprovalCode.Text = e.ApprovalCode;
                BillTerminal.Text = e.Terminal;
                BillMerchant.Text = e.Merchant;
                BillOptionalField.Text = e.OptionalField;
                BillPcPosStatus.Text = e.PcPosStatus;

                BillAction.Text = "پرداخت قبض";
                // In async mode this removes the subscription added for this transaction. Without
                // it, each later async bill would invoke the handler once more per earlier click.
                if (!radRadioButtonSync.IsChecked)
                    PcPos.OnPcPosResult -= PcPosPayBillResult;
            }));
        }

        /// <summary>
        /// Inquiry-based payment. The inquiry id is passed to PcPos with SetSaleId before any
        /// connection checks, so it is set even when a missing selection stops the transaction.
        /// </summary>
        private void btnInquiredSalePayBill_Click(object sender, EventArgs e)
        {
            if (btnInquiredSalePayBill.Text == "پرداخت قبض")
            {
                PcPos.SetSaleId(textInquiredSaleSaleId.Text);
                radTreeView1.Update();
                RadTreeNode Node = radTreeView1.SelectedNode;

                if (cmbConncectionType.SelectedItem.ToString().Contains("Lan"))
                {
                    if (Node != null && Node.Nodes.Count > 3)
                    {
                        PcPos.PcPosIp = Node.Nodes[2].Text;
                        PcPos.PcPosPort = Convert.ToInt32(Node.Nodes[3].Text);
                        PcPos.PcPosMode = PcPosConnectionType.PcPosTcpIp;
                        PcPos.Pc2PosAmount = txtPayAmount.Text;
                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };
                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };
                        PcPos.SetSaleId(textInquiredSaleSaleId.Text);

                        #region  ASYNC

                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPos_OnPcPosInquiredSaleResult;
                            btnInquiredSalePayBill.Text = "لغو پرداخت قبض";
                            PcPos.AsyncPcPosInquiriedSaleIdentifiedTransaction();
                        }
                        #endregion

                        #region  SYNC

                        else if (radRadioButtonSync.IsChecked)
                        {
                            btnInquiredSalePayBill.Text = "لغو پرداخت قبض";
                            // The sync call blocks until it returns. Its result is shown through
                            // PcPosPayBillResult, and the caption is reset right after, since no
                            // async handler will do it.
                            PcPosPayBillResult(null, PcPos.SyncPcPosInquiriedSaleIdentifiedTransaction());
                            btnInquiredSalePayBill.Text = "پرداخت قبض";
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پوز مورد نظر الزامیست.");
                }
                else if (cmbConncectionType.SelectedItem.ToString().Contains("Serial"))
                {
                    if (cmbSerialPort.SelectedItem != null)
                    {
                        PcPos.ComPortName = cmbSerialPort.SelectedItem.ToString();
                        PcPos.Pc2PosAmount = txtPayAmount.Text;
                        PcPos.PcPosMode = PcPosConnectionType.PcPosCom;

                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                        #region  ASYNC
                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPos_OnPcPosInquiredSaleResult;
                            PcPos.AsyncPcPosInquiriedSaleIdentifiedTransaction();
                            btnInquiredSalePayBill.Text = "لغو پرداخت قبض";
                        }
                        #endregion

                        #region  SYNC
                        else if (radRadioButtonSync.IsChecked)
                        {
                            btnInquiredSalePayBill.Text = "لغو پرداخت قبض";
                            PcPosPayBillResult(null, PcPos.SyncPcPosInquiriedSaleIdentifiedTransaction());
                            btnInquiredSalePayBill.Text = "پرداخت قبض";
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پورت سریال ارتباطی   مورد نظر الزامیست.");
                }
                else
                    MessageBox.Show("انتخاب مد ارتباطی  مورد نظر الزامیست.");
            }
            else if (btnInquiredSalePayBill.Text == "لغو پرداخت قبض")
            {
                // Only aborts. The caption changes back when PcPos_OnPcPosInquiredSaleResult runs.
                PcPos.AbortPcPosOperation();
            }
        }

        /// <summary>
        /// Async result handler for the inquiry payment. It fills the inquired-sale tab and
        /// restores the button's idle caption.
        /// </summary>
        private void PcPos_OnPcPosInquiredSaleResult(object sender, PosResult e)
        {
            // Unsubscribes first, so this handler fires once per subscription even if the library
            // raises the event again.
            PcPos.OnPcPosResult -= PcPos_OnPcPosInquiredSaleResult;
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate ()
                 {
                     txtPacketTypeInquiredSale.Text = e.PacketType;
                     txtInquiredSaleResponseCode.Text = e.ResponseCode;
                     txtInquiredSaleCardNo.Text = e.CardNo;
                     txtInquiredSalePrcosseingCode.Text = e.ProccessingCode;
                     txtInquiredSaleTransactionNo.Text = e.TransactionNo;
                     txtInquiredSaleTransactionTime.Text = e.TransactionTime;
                     txtInquiredSaletransactionDate.Text = e.transactionDate;
                     txtInquiredSaleAmount.Text = e.Amount;
                     txtInquiredSaleRRN.Text = e.RRN;
                     txtInquiredSaleApprovalCode.Text = e.ApprovalCode;
                     txtInquiredSaleTerminal.Text = e.Terminal;
                     txtInquiredSaleMerchant.Text = e.Merchant;
                     txtInquiredSaleOptinalField.Text = e.OptionalField;
                     txtInquiredSalePcPosStatus.Text = e.PcPosStatus;
                     btnInquiredSalePayBill.Text = "پرداخت قبض";
                 };
                // BeginInvoke queues the update on the UI thread and returns without waiting,
                // unlike Invoke in the sale and bill handlers.
                this.BeginInvoke(method);
            }
            else
            {
                txtPacketTypeInquiredSale.Text = e.PacketType;
                txtInquiredSaleResponseCode.Text = e.ResponseCode;
                txtInquiredSaleCardNo.Text = e.CardNo;
                txtInquiredSalePrcosseingCode.Text = e.ProccessingCode;
                txtInquiredSaleTransactionNo.Text = e.TransactionNo;
                txtInquiredSaleTransactionTime.Text = e.TransactionTime;
                txtInquiredSaletransactionDate.Text = e.transactionDate;
                txtInquiredSaleAmount.Text = e.Amount;
                txtInquiredSaleRRN.Text = e.RRN;
                txtInquiredSaleApprovalCode.Text = e.ApprovalCode;
                txtInquiredSaleTerminal.Text = e.Terminal;
                txtInquiredSaleMerchant.Text = e.Merchant;
                txtInquiredSaleOptinalField.Text = e.OptionalField;
                txtInquiredSalePcPosStatus.Text = e.PcPosStatus;
                btnInquiredSalePayBill.Text = "پرداخت قبض";
            }
        }
        #endregion
        #region  InquiredSaleOrganization
        /// <summary>
        /// Organization inquiry payment. It follows the same flow as btnInquiredSalePayBill_Click,
        /// but starts the organization transaction and, on LAN, takes the amount from this tab's
        /// amount box.
        /// </summary>
        private void btnPayBillInquiredSaleOrganization_Click(object sender, EventArgs e)
        {
            if (btnPayBillInquiredSaleOrganization.Text == "پرداخت قبض")
            {
                PcPos.SetSaleId(txtSaleIdInquiredSaleOrganization.Text);
                radTreeView1.Update();
                RadTreeNode Node = radTreeView1.SelectedNode;

                if (cmbConncectionType.SelectedItem.ToString().Contains("Lan"))
                {
                    if (Node != null && Node.Nodes.Count > 3)
                    {
                        PcPos.PcPosIp = Node.Nodes[2].Text;
                        PcPos.PcPosPort = Convert.ToInt32(Node.Nodes[3].Text);
                        PcPos.PcPosMode = PcPosConnectionType.PcPosTcpIp;
                        PcPos.Pc2PosAmount = txtSaleAmountInquiredSaleOrganization.Text;
                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };
                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };
                        PcPos.SetSaleId(txtSaleIdInquiredSaleOrganization.Text);

                        #region  ASYNC

                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPos_OnPcPosResult_IdentifiedSaleOrganization;
                            btnPayBillInquiredSaleOrganization.Text = "لغو پرداخت قبض";
                            // The handler is subscribed and the caption changed before the async
                            // call starts, so a result that arrives quickly still finds both in
                            // place.
                            PcPos.AsyncPcPosSaleOrganizationTransaction();
                        }
                        #endregion

                        #region  SYNC

                        else if (radRadioButtonSync.IsChecked)
                        {
                            btnPayBillInquiredSaleOrganization.Text = "لغو پرداخت قبض";
                            PcPosPayBillResult(null, PcPos.SyncPcPosSaleOrganizationTransaction());
                            btnPayBillInquiredSaleOrganization.Text = "پرداخت قبض";
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پوز مورد نظر الزامیست.");
                }
                else if (cmbConncectionType.SelectedItem.ToString().Contains("Serial"))
                {
                    if (cmbSerialPort.SelectedItem != null)
                    {
                        PcPos.ComPortName = cmbSerialPort.SelectedItem.ToString();
                        PcPos.Pc2PosAmount = txtPayAmount.Text;
                        PcPos.PcPosMode = PcPosConnectionType.PcPosCom;

                        PcPos.PcPosRetryTimeOut = new int[] { 5000, 5000, 5000 };

                        PcPos.PcPosResponseTimeout = new int[] { 180000, 5000, 5000 };

                        #region  ASYNC
                        if (radRadioButtonAsync.IsChecked)
                        {
                            PcPos.OnPcPosResult += PcPos_OnPcPosResult_IdentifiedSaleOrganization;
                            PcPos.AsyncPcPosSaleOrganizationTransaction();
                            btnPayBillInquiredSaleOrganization.Text = "لغو پرداخت قبض";
                        }
                        #endregion

                        #region  SYNC
                        else if (radRadioButtonSync.IsChecked)
                        {
                            btnPayBillInquiredSaleOrganization.Text = "لغو پرداخت قبض";
                            PcPosPayBillResult(null, PcPos.SyncPcPosSaleOrganizationTransaction());
                            btnPayBillInquiredSaleOrganization.Text = "پرداخت قبض";
                        }
                        #endregion
                    }
                    else
                        MessageBox.Show("انتخاب پورت سریال ارتباطی   مورد نظر الزامیست.");
                }
                else
                    MessageBox.Show("انتخاب مد ارتباطی  مورد نظر الزامیست.");
            }
            else if (btnPayBillInquiredSaleOrganization.Text == "لغو پرداخت قبض")
            {
                PcPos.AbortPcPosOperation();
            }
        }

        /// <summary>
        /// Async result handler for the organization payment. It writes e.Amount into both the
        /// input amount box and the result amount box, and restores the idle caption.
        /// </summary>
        private void PcPos_OnPcPosResult_IdentifiedSaleOrganization(object sender, PosResult e)
        {
            // Removed before the UI update, matching the single subscription made per click in
            // btnPayBillInquiredSaleOrganization_Click.
            PcPos.OnPcPosResult -= PcPos_OnPcPosResult_IdentifiedSaleOrganization;
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate ()
                {
                    txtSaleAmountInquiredSaleOrganization.Text = e.Amount;
                    txtPacketTypeInquiredSaleOrganization.Text = e.PacketType;
                    txtResponseCodeInquiredSaleOrganization.Text = e.ResponseCode;
                    txtCardNoInquiredSaleOrganization.Text = e.CardNo;
                    txtProcessingCodeInquiredSaleOrganization.Text = e.ProccessingCode;
                    txtTransactionNoInquiredSaleOrganization.Text = e.TransactionNo;
                    txtTransactionTimeInquiredSaleOrganization.Text = e.TransactionTime;
                    txtRRNInquiredSaleOrganization.Text = e.RRN;
                    txtApprovalCodeInquiredSaleOrganization.Text = e.ApprovalCode;
                    txtTerminalInquiredSaleOrganization.Text = e.Terminal;
                    txtMerchantnoInquiredSaleOrganization.Text = e.Merchant;
                    txtOptinalFieldInquiredSaleOrganization.Text = e.OptionalField;
                    txtPcPosStatusInquiredSaleOrganization.Text = e.PcPosStatus;
                    txtAmountInquiredSaleOrganization.Text = e.Amount;
                    btnPayBillInquiredSaleOrganization.Text = "پرداخت قبض";
                };
                this.BeginInvoke(method);
            }
            else
            {
                txtSaleAmountInquiredSaleOrganization.Text = e.Amount;
                txtPacketTypeInquiredSaleOrganization.Text = e.PacketType;
                txtResponseCodeInquiredSaleOrganization.Text = e.ResponseCode;
                txtCardNoInquiredSaleOrganization.Text = e.CardNo;
                txtProcessingCodeInquiredSaleOrganization.Text = e.ProccessingCode;
                txtTransactionNoInquiredSaleOrganization.Text = e.TransactionNo;
                txtTransactionTimeInquiredSaleOrganization.Text = e.TransactionTime;
                txtRRNInquiredSaleOrganization.Text = e.RRN;
                txtApprovalCodeInquiredSaleOrganization.Text = e.ApprovalCode;
                txtTerminalInquiredSaleOrganization.Text = e.Terminal;
                txtMerchantnoInquiredSaleOrganization.Text = e.Merchant;
                txtOptinalFieldInquiredSaleOrganization.Text = e.OptionalField;
                txtPcPosStatusInquiredSaleOrganization.Text = e.PcPosStatus;
                txtAmountInquiredSaleOrganization.Text = e.Amount;
                btnPayBillInquiredSaleOrganization.Text = "پرداخت قبض";
            }
        }



        #endregion 






    }
}
