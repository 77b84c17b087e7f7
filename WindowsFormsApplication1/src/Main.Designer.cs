namespace WindowsFormsApplication1 {
	partial class Main {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.SaleAction = new System.Windows.Forms.Button();
			this.CardNo = new System.Windows.Forms.TextBox();
			this.PacketType = new System.Windows.Forms.TextBox();
			this.ProccessingCode = new System.Windows.Forms.TextBox();
			this.TransactionNo = new System.Windows.Forms.TextBox();
			this.TransactionTime = new System.Windows.Forms.TextBox();
			this.transactionDate = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ResponseCoderrr = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.PcPosStatus = new System.Windows.Forms.TextBox();
			this.OptionalField = new System.Windows.Forms.TextBox();
			this.Merchant = new System.Windows.Forms.TextBox();
			this.ApprovalCode = new System.Windows.Forms.TextBox();
			this.RRN = new System.Windows.Forms.TextBox();
			this.Terminal = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Amount = new System.Windows.Forms.TextBox();
			this.ResponseCode = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cmbxDivideType = new System.Windows.Forms.ComboBox();
			this.rdbAmount = new Telerik.WinControls.UI.RadRadioButton();
			this.label21 = new System.Windows.Forms.Label();
			this.rdbPercent = new Telerik.WinControls.UI.RadRadioButton();
			this.label74 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txtMultiMerchant = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtPayPosSerialNo = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtPayId = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtPayAmount = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtSerialNo = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.BillRRN = new System.Windows.Forms.TextBox();
			this.BillTerminal = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.BillApprovalCode = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.BillMerchant = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.BillOptionalField = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.BillPcPosStatus = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.BilltransactionDate = new System.Windows.Forms.TextBox();
			this.BillSerialNo = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.BillTransactionTime = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.BillResponseCode = new System.Windows.Forms.TextBox();
			this.BillTransactionNo = new System.Windows.Forms.TextBox();
			this.BillCardNo = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.textBox16 = new System.Windows.Forms.TextBox();
			this.BillProcessingCode = new System.Windows.Forms.TextBox();
			this.BillPacketType = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.BillAction = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.BillPayId = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.BillId = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.BillAmount = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.txtInquiredSaleRRN = new System.Windows.Forms.TextBox();
			this.txtInquiredSaleTerminal = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.txtInquiredSaleApprovalCode = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.txtInquiredSaleMerchant = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.txtInquiredSaleOptinalField = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.txtInquiredSalePcPosStatus = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.txtInquiredSaleRRN3 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.txtInquiredSaletransactionDate = new System.Windows.Forms.TextBox();
			this.txtInquiredSaleSerialNo = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.txtInquiredSaleTransactionTime = new System.Windows.Forms.TextBox();
			this.label54 = new System.Windows.Forms.Label();
			this.txtInquiredSaleResponseCode = new System.Windows.Forms.TextBox();
			this.txtInquiredSaleTransactionNo = new System.Windows.Forms.TextBox();
			this.txtInquiredSaleCardNo = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.textBox13 = new System.Windows.Forms.TextBox();
			this.txtInquiredSalePrcosseingCode = new System.Windows.Forms.TextBox();
			this.txtPacketTypeInquiredSale = new System.Windows.Forms.TextBox();
			this.label56 = new System.Windows.Forms.Label();
			this.btnInquiredSalePayBill = new System.Windows.Forms.Button();
			this.label58 = new System.Windows.Forms.Label();
			this.textInquiredSaleSaleId = new System.Windows.Forms.TextBox();
			this.txtInquiredSaleAmountf = new System.Windows.Forms.Label();
			this.txtInquiredSaleAmount = new System.Windows.Forms.TextBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.txtRRNInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtTerminalInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.txtApprovalCodeInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label57 = new System.Windows.Forms.Label();
			this.txtMerchantnoInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.txtOptinalFieldInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.txtPcPosStatusInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label61 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label67 = new System.Windows.Forms.Label();
			this.txtTransactionTimeInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtSerialNoInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label68 = new System.Windows.Forms.Label();
			this.txtTransactionTime = new System.Windows.Forms.TextBox();
			this.label69 = new System.Windows.Forms.Label();
			this.txtResponseCodeInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtTransactionNoInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtCardNoInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label70 = new System.Windows.Forms.Label();
			this.txtAmountInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtProcessingCodeInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.txtPacketTypeInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label71 = new System.Windows.Forms.Label();
			this.btnPayBillInquiredSaleOrganization = new System.Windows.Forms.Button();
			this.label72 = new System.Windows.Forms.Label();
			this.txtSaleIdInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.label73 = new System.Windows.Forms.Label();
			this.txtSaleAmountInquiredSaleOrganization = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radRadioButtonAsync = new Telerik.WinControls.UI.RadRadioButton();
			this.radRadioButtonSync = new Telerik.WinControls.UI.RadRadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.cmbConncectionType = new System.Windows.Forms.ComboBox();
			this.cmbSerialPort = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtSearchValue = new System.Windows.Forms.TextBox();
			this.cmbSearchType = new System.Windows.Forms.ComboBox();
			this.btnSearchPos = new System.Windows.Forms.Button();
			this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
			this.posDeviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rdbAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdbPercent)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAsync)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radRadioButtonSync)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.posDeviceBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// SaleAction
			// 
			this.SaleAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.SaleAction.Location = new System.Drawing.Point(532, 300);
			this.SaleAction.Name = "SaleAction";
			this.SaleAction.Size = new System.Drawing.Size(187, 23);
			this.SaleAction.TabIndex = 0;
			this.SaleAction.Text = "خرید";
			this.SaleAction.UseVisualStyleBackColor = true;
			this.SaleAction.Click += new System.EventHandler(this.button1_Click);
			// 
			// CardNo
			// 
			this.CardNo.Location = new System.Drawing.Point(282, 94);
			this.CardNo.Name = "CardNo";
			this.CardNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CardNo.Size = new System.Drawing.Size(100, 21);
			this.CardNo.TabIndex = 1;
			// 
			// PacketType
			// 
			this.PacketType.Location = new System.Drawing.Point(282, 40);
			this.PacketType.Name = "PacketType";
			this.PacketType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.PacketType.Size = new System.Drawing.Size(100, 21);
			this.PacketType.TabIndex = 2;
			// 
			// ProccessingCode
			// 
			this.ProccessingCode.Location = new System.Drawing.Point(282, 121);
			this.ProccessingCode.Name = "ProccessingCode";
			this.ProccessingCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ProccessingCode.Size = new System.Drawing.Size(100, 21);
			this.ProccessingCode.TabIndex = 4;
			// 
			// TransactionNo
			// 
			this.TransactionNo.Location = new System.Drawing.Point(282, 148);
			this.TransactionNo.Name = "TransactionNo";
			this.TransactionNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TransactionNo.Size = new System.Drawing.Size(100, 21);
			this.TransactionNo.TabIndex = 5;
			// 
			// TransactionTime
			// 
			this.TransactionTime.Location = new System.Drawing.Point(282, 175);
			this.TransactionTime.Name = "TransactionTime";
			this.TransactionTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TransactionTime.Size = new System.Drawing.Size(100, 21);
			this.TransactionTime.TabIndex = 6;
			// 
			// transactionDate
			// 
			this.transactionDate.Location = new System.Drawing.Point(282, 202);
			this.transactionDate.Name = "transactionDate";
			this.transactionDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.transactionDate.Size = new System.Drawing.Size(100, 21);
			this.transactionDate.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(422, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "PacketType";
			// 
			// ResponseCoderrr
			// 
			this.ResponseCoderrr.AutoSize = true;
			this.ResponseCoderrr.Location = new System.Drawing.Point(406, 70);
			this.ResponseCoderrr.Name = "ResponseCoderrr";
			this.ResponseCoderrr.Size = new System.Drawing.Size(79, 13);
			this.ResponseCoderrr.TabIndex = 10;
			this.ResponseCoderrr.Text = "ResponseCode";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(442, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "CardNo";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(397, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "ProccessingCode";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(409, 151);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "TransactionNo";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(400, 178);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "TransactionTime";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(401, 205);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(84, 13);
			this.label7.TabIndex = 10;
			this.label7.Text = "transactionDate";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(147, 178);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "PcPosStatus";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(144, 151);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 20;
			this.label10.Text = "OptionalField";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(161, 124);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(52, 13);
			this.label11.TabIndex = 21;
			this.label11.Text = "Merchant";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(166, 97);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(47, 13);
			this.label12.TabIndex = 22;
			this.label12.Text = "Terminal";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(138, 70);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(75, 13);
			this.label13.TabIndex = 23;
			this.label13.Text = "ApprovalCode";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(185, 43);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(28, 13);
			this.label14.TabIndex = 24;
			this.label14.Text = "RRN";
			// 
			// PcPosStatus
			// 
			this.PcPosStatus.Location = new System.Drawing.Point(31, 175);
			this.PcPosStatus.Name = "PcPosStatus";
			this.PcPosStatus.Size = new System.Drawing.Size(100, 21);
			this.PcPosStatus.TabIndex = 16;
			// 
			// OptionalField
			// 
			this.OptionalField.Location = new System.Drawing.Point(31, 148);
			this.OptionalField.Name = "OptionalField";
			this.OptionalField.Size = new System.Drawing.Size(100, 21);
			this.OptionalField.TabIndex = 15;
			// 
			// Merchant
			// 
			this.Merchant.Location = new System.Drawing.Point(31, 121);
			this.Merchant.Name = "Merchant";
			this.Merchant.Size = new System.Drawing.Size(100, 21);
			this.Merchant.TabIndex = 14;
			// 
			// ApprovalCode
			// 
			this.ApprovalCode.Location = new System.Drawing.Point(31, 67);
			this.ApprovalCode.Name = "ApprovalCode";
			this.ApprovalCode.Size = new System.Drawing.Size(100, 21);
			this.ApprovalCode.TabIndex = 13;
			// 
			// RRN
			// 
			this.RRN.Location = new System.Drawing.Point(31, 40);
			this.RRN.Name = "RRN";
			this.RRN.Size = new System.Drawing.Size(100, 21);
			this.RRN.TabIndex = 12;
			// 
			// Terminal
			// 
			this.Terminal.Location = new System.Drawing.Point(31, 94);
			this.Terminal.Name = "Terminal";
			this.Terminal.Size = new System.Drawing.Size(100, 21);
			this.Terminal.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(169, 205);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Amount";
			// 
			// Amount
			// 
			this.Amount.Location = new System.Drawing.Point(31, 202);
			this.Amount.Name = "Amount";
			this.Amount.Size = new System.Drawing.Size(100, 21);
			this.Amount.TabIndex = 26;
			// 
			// ResponseCode
			// 
			this.ResponseCode.Location = new System.Drawing.Point(282, 67);
			this.ResponseCode.Name = "ResponseCode";
			this.ResponseCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ResponseCode.Size = new System.Drawing.Size(100, 21);
			this.ResponseCode.TabIndex = 27;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.tabControl1);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(318, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox1.Size = new System.Drawing.Size(780, 410);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "عملیات";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(19, 33);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.RightToLeftLayout = true;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(742, 359);
			this.tabControl1.TabIndex = 46;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cmbxDivideType);
			this.tabPage1.Controls.Add(this.rdbAmount);
			this.tabPage1.Controls.Add(this.RRN);
			this.tabPage1.Controls.Add(this.Terminal);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.ApprovalCode);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label21);
			this.tabPage1.Controls.Add(this.Merchant);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.rdbPercent);
			this.tabPage1.Controls.Add(this.OptionalField);
			this.tabPage1.Controls.Add(this.label74);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.txtMultiMerchant);
			this.tabPage1.Controls.Add(this.PcPosStatus);
			this.tabPage1.Controls.Add(this.label19);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.txtPayPosSerialNo);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.ResponseCoderrr);
			this.tabPage1.Controls.Add(this.txtPayId);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.txtPayAmount);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.transactionDate);
			this.tabPage1.Controls.Add(this.txtSerialNo);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.TransactionTime);
			this.tabPage1.Controls.Add(this.SaleAction);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.ResponseCode);
			this.tabPage1.Controls.Add(this.TransactionNo);
			this.tabPage1.Controls.Add(this.CardNo);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.Amount);
			this.tabPage1.Controls.Add(this.ProccessingCode);
			this.tabPage1.Controls.Add(this.PacketType);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tabPage1.Size = new System.Drawing.Size(734, 333);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "خرید";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// cmbxDivideType
			// 
			this.cmbxDivideType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxDivideType.FormattingEnabled = true;
			this.cmbxDivideType.Items.AddRange(new object[] {
									"1. درصدی قدیم",
									"2. مبلغی قدیم",
									"3. درصدی جدید",
									"4. مبلغی جدید"});
			this.cmbxDivideType.Location = new System.Drawing.Point(532, 170);
			this.cmbxDivideType.Name = "cmbxDivideType";
			this.cmbxDivideType.Size = new System.Drawing.Size(100, 21);
			this.cmbxDivideType.TabIndex = 41;
			// 
			// rdbAmount
			// 
			this.rdbAmount.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rdbAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.rdbAmount.Location = new System.Drawing.Point(577, 233);
			this.rdbAmount.Name = "rdbAmount";
			// 
			// 
			// 
			this.rdbAmount.RootElement.AccessibleDescription = null;
			this.rdbAmount.RootElement.AccessibleName = null;
			this.rdbAmount.RootElement.ControlBounds = new System.Drawing.Rectangle(577, 233, 110, 18);
			this.rdbAmount.Size = new System.Drawing.Size(41, 18);
			this.rdbAmount.TabIndex = 39;
			this.rdbAmount.Text = "مبلغی";
			this.rdbAmount.Visible = false;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(581, 220);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(141, 39);
			this.label21.TabIndex = 40;
			this.label21.Text = "فرمت ورودی سهم حساب :\r\nدرصدی \"1:10,2:10,3:80\"\r\nمبلغی \"1:100,2:100,3:100\"";
			// 
			// rdbPercent
			// 
			this.rdbPercent.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.rdbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.rdbPercent.Location = new System.Drawing.Point(670, 233);
			this.rdbPercent.Name = "rdbPercent";
			// 
			// 
			// 
			this.rdbPercent.RootElement.AccessibleDescription = null;
			this.rdbPercent.RootElement.AccessibleName = null;
			this.rdbPercent.RootElement.ControlBounds = new System.Drawing.Rectangle(670, 233, 110, 18);
			this.rdbPercent.Size = new System.Drawing.Size(50, 18);
			this.rdbPercent.TabIndex = 38;
			this.rdbPercent.Text = "درصدی";
			this.rdbPercent.Visible = false;
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Location = new System.Drawing.Point(664, 173);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(58, 13);
			this.label74.TabIndex = 37;
			this.label74.Text = "نوع تقسیم";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(639, 196);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(83, 13);
			this.label20.TabIndex = 37;
			this.label20.Text = "سهم حساب ها ";
			// 
			// txtMultiMerchant
			// 
			this.txtMultiMerchant.Location = new System.Drawing.Point(532, 196);
			this.txtMultiMerchant.Name = "txtMultiMerchant";
			this.txtMultiMerchant.Size = new System.Drawing.Size(100, 21);
			this.txtMultiMerchant.TabIndex = 36;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(671, 97);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(51, 13);
			this.label19.TabIndex = 35;
			this.label19.Text = "سریال پوز";
			// 
			// txtPayPosSerialNo
			// 
			this.txtPayPosSerialNo.Location = new System.Drawing.Point(532, 94);
			this.txtPayPosSerialNo.Name = "txtPayPosSerialNo";
			this.txtPayPosSerialNo.Size = new System.Drawing.Size(100, 21);
			this.txtPayPosSerialNo.TabIndex = 34;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(656, 70);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(66, 13);
			this.label18.TabIndex = 33;
			this.label18.Text = "شناسه خرید";
			// 
			// txtPayId
			// 
			this.txtPayId.Location = new System.Drawing.Point(532, 67);
			this.txtPayId.Name = "txtPayId";
			this.txtPayId.Size = new System.Drawing.Size(100, 21);
			this.txtPayId.TabIndex = 32;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(695, 43);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(27, 13);
			this.label17.TabIndex = 31;
			this.label17.Text = "مبلغ";
			// 
			// txtPayAmount
			// 
			this.txtPayAmount.Location = new System.Drawing.Point(532, 40);
			this.txtPayAmount.Name = "txtPayAmount";
			this.txtPayAmount.Size = new System.Drawing.Size(100, 21);
			this.txtPayAmount.TabIndex = 30;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(439, 232);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(46, 13);
			this.label16.TabIndex = 29;
			this.label16.Text = "SerialNo";
			// 
			// txtSerialNo
			// 
			this.txtSerialNo.Location = new System.Drawing.Point(282, 229);
			this.txtSerialNo.Name = "txtSerialNo";
			this.txtSerialNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSerialNo.Size = new System.Drawing.Size(100, 21);
			this.txtSerialNo.TabIndex = 28;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.BillRRN);
			this.tabPage2.Controls.Add(this.BillTerminal);
			this.tabPage2.Controls.Add(this.label27);
			this.tabPage2.Controls.Add(this.BillApprovalCode);
			this.tabPage2.Controls.Add(this.label28);
			this.tabPage2.Controls.Add(this.BillMerchant);
			this.tabPage2.Controls.Add(this.label29);
			this.tabPage2.Controls.Add(this.BillOptionalField);
			this.tabPage2.Controls.Add(this.label30);
			this.tabPage2.Controls.Add(this.BillPcPosStatus);
			this.tabPage2.Controls.Add(this.label31);
			this.tabPage2.Controls.Add(this.label32);
			this.tabPage2.Controls.Add(this.label33);
			this.tabPage2.Controls.Add(this.label34);
			this.tabPage2.Controls.Add(this.label35);
			this.tabPage2.Controls.Add(this.label36);
			this.tabPage2.Controls.Add(this.label37);
			this.tabPage2.Controls.Add(this.BilltransactionDate);
			this.tabPage2.Controls.Add(this.BillSerialNo);
			this.tabPage2.Controls.Add(this.label38);
			this.tabPage2.Controls.Add(this.BillTransactionTime);
			this.tabPage2.Controls.Add(this.label39);
			this.tabPage2.Controls.Add(this.BillResponseCode);
			this.tabPage2.Controls.Add(this.BillTransactionNo);
			this.tabPage2.Controls.Add(this.BillCardNo);
			this.tabPage2.Controls.Add(this.label40);
			this.tabPage2.Controls.Add(this.textBox16);
			this.tabPage2.Controls.Add(this.BillProcessingCode);
			this.tabPage2.Controls.Add(this.BillPacketType);
			this.tabPage2.Controls.Add(this.label41);
			this.tabPage2.Controls.Add(this.BillAction);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.BillPayId);
			this.tabPage2.Controls.Add(this.label25);
			this.tabPage2.Controls.Add(this.BillId);
			this.tabPage2.Controls.Add(this.label26);
			this.tabPage2.Controls.Add(this.BillAmount);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(734, 333);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "پرداخت قبض";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// BillRRN
			// 
			this.BillRRN.Location = new System.Drawing.Point(31, 40);
			this.BillRRN.Name = "BillRRN";
			this.BillRRN.Size = new System.Drawing.Size(100, 21);
			this.BillRRN.TabIndex = 66;
			// 
			// BillTerminal
			// 
			this.BillTerminal.Location = new System.Drawing.Point(31, 94);
			this.BillTerminal.Name = "BillTerminal";
			this.BillTerminal.Size = new System.Drawing.Size(100, 21);
			this.BillTerminal.TabIndex = 65;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(401, 205);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(84, 13);
			this.label27.TabIndex = 59;
			this.label27.Text = "transactionDate";
			// 
			// BillApprovalCode
			// 
			this.BillApprovalCode.Location = new System.Drawing.Point(31, 67);
			this.BillApprovalCode.Name = "BillApprovalCode";
			this.BillApprovalCode.Size = new System.Drawing.Size(100, 21);
			this.BillApprovalCode.TabIndex = 67;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(400, 178);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(85, 13);
			this.label28.TabIndex = 60;
			this.label28.Text = "TransactionTime";
			// 
			// BillMerchant
			// 
			this.BillMerchant.Location = new System.Drawing.Point(31, 121);
			this.BillMerchant.Name = "BillMerchant";
			this.BillMerchant.Size = new System.Drawing.Size(100, 21);
			this.BillMerchant.TabIndex = 68;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(409, 151);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(76, 13);
			this.label29.TabIndex = 61;
			this.label29.Text = "TransactionNo";
			// 
			// BillOptionalField
			// 
			this.BillOptionalField.Location = new System.Drawing.Point(31, 148);
			this.BillOptionalField.Name = "BillOptionalField";
			this.BillOptionalField.Size = new System.Drawing.Size(100, 21);
			this.BillOptionalField.TabIndex = 69;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(397, 124);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(88, 13);
			this.label30.TabIndex = 62;
			this.label30.Text = "ProccessingCode";
			// 
			// BillPcPosStatus
			// 
			this.BillPcPosStatus.Location = new System.Drawing.Point(31, 175);
			this.BillPcPosStatus.Name = "BillPcPosStatus";
			this.BillPcPosStatus.Size = new System.Drawing.Size(100, 21);
			this.BillPcPosStatus.TabIndex = 70;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(442, 97);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(43, 13);
			this.label31.TabIndex = 63;
			this.label31.Text = "CardNo";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(185, 43);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(28, 13);
			this.label32.TabIndex = 76;
			this.label32.Text = "RRN";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(406, 70);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(79, 13);
			this.label33.TabIndex = 64;
			this.label33.Text = "ResponseCode";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(138, 70);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(75, 13);
			this.label34.TabIndex = 75;
			this.label34.Text = "ApprovalCode";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(422, 43);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(63, 13);
			this.label35.TabIndex = 58;
			this.label35.Text = "PacketType";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(166, 97);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(47, 13);
			this.label36.TabIndex = 74;
			this.label36.Text = "Terminal";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(439, 232);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(46, 13);
			this.label37.TabIndex = 81;
			this.label37.Text = "SerialNo";
			// 
			// BilltransactionDate
			// 
			this.BilltransactionDate.Location = new System.Drawing.Point(282, 202);
			this.BilltransactionDate.Name = "BilltransactionDate";
			this.BilltransactionDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BilltransactionDate.Size = new System.Drawing.Size(100, 21);
			this.BilltransactionDate.TabIndex = 57;
			// 
			// BillSerialNo
			// 
			this.BillSerialNo.Location = new System.Drawing.Point(282, 229);
			this.BillSerialNo.Name = "BillSerialNo";
			this.BillSerialNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillSerialNo.Size = new System.Drawing.Size(100, 21);
			this.BillSerialNo.TabIndex = 80;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(161, 124);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(52, 13);
			this.label38.TabIndex = 73;
			this.label38.Text = "Merchant";
			// 
			// BillTransactionTime
			// 
			this.BillTransactionTime.Location = new System.Drawing.Point(282, 175);
			this.BillTransactionTime.Name = "BillTransactionTime";
			this.BillTransactionTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillTransactionTime.Size = new System.Drawing.Size(100, 21);
			this.BillTransactionTime.TabIndex = 56;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(144, 151);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(69, 13);
			this.label39.TabIndex = 72;
			this.label39.Text = "OptionalField";
			// 
			// BillResponseCode
			// 
			this.BillResponseCode.Location = new System.Drawing.Point(282, 67);
			this.BillResponseCode.Name = "BillResponseCode";
			this.BillResponseCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillResponseCode.Size = new System.Drawing.Size(100, 21);
			this.BillResponseCode.TabIndex = 79;
			// 
			// BillTransactionNo
			// 
			this.BillTransactionNo.Location = new System.Drawing.Point(282, 148);
			this.BillTransactionNo.Name = "BillTransactionNo";
			this.BillTransactionNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillTransactionNo.Size = new System.Drawing.Size(100, 21);
			this.BillTransactionNo.TabIndex = 55;
			// 
			// BillCardNo
			// 
			this.BillCardNo.Location = new System.Drawing.Point(282, 94);
			this.BillCardNo.Name = "BillCardNo";
			this.BillCardNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillCardNo.Size = new System.Drawing.Size(100, 21);
			this.BillCardNo.TabIndex = 52;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(147, 178);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(66, 13);
			this.label40.TabIndex = 71;
			this.label40.Text = "PcPosStatus";
			// 
			// textBox16
			// 
			this.textBox16.Location = new System.Drawing.Point(31, 202);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(100, 21);
			this.textBox16.TabIndex = 78;
			// 
			// BillProcessingCode
			// 
			this.BillProcessingCode.Location = new System.Drawing.Point(282, 121);
			this.BillProcessingCode.Name = "BillProcessingCode";
			this.BillProcessingCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillProcessingCode.Size = new System.Drawing.Size(100, 21);
			this.BillProcessingCode.TabIndex = 54;
			// 
			// BillPacketType
			// 
			this.BillPacketType.Location = new System.Drawing.Point(282, 40);
			this.BillPacketType.Name = "BillPacketType";
			this.BillPacketType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BillPacketType.Size = new System.Drawing.Size(100, 21);
			this.BillPacketType.TabIndex = 53;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(169, 205);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(44, 13);
			this.label41.TabIndex = 77;
			this.label41.Text = "Amount";
			// 
			// BillAction
			// 
			this.BillAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.BillAction.Location = new System.Drawing.Point(532, 300);
			this.BillAction.Name = "BillAction";
			this.BillAction.Size = new System.Drawing.Size(187, 23);
			this.BillAction.TabIndex = 51;
			this.BillAction.Text = "پرداخت قبض";
			this.BillAction.UseVisualStyleBackColor = true;
			this.BillAction.Click += new System.EventHandler(this.button1_Click_2);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(645, 97);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(78, 13);
			this.label24.TabIndex = 50;
			this.label24.Text = "شناسه پرداخت";
			// 
			// BillPayId
			// 
			this.BillPayId.Location = new System.Drawing.Point(532, 94);
			this.BillPayId.Name = "BillPayId";
			this.BillPayId.Size = new System.Drawing.Size(100, 21);
			this.BillPayId.TabIndex = 49;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(655, 70);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(67, 13);
			this.label25.TabIndex = 48;
			this.label25.Text = "شناسه قبض";
			// 
			// BillId
			// 
			this.BillId.Location = new System.Drawing.Point(532, 67);
			this.BillId.Name = "BillId";
			this.BillId.Size = new System.Drawing.Size(100, 21);
			this.BillId.TabIndex = 47;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(695, 43);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(27, 13);
			this.label26.TabIndex = 46;
			this.label26.Text = "مبلغ";
			// 
			// BillAmount
			// 
			this.BillAmount.Location = new System.Drawing.Point(532, 40);
			this.BillAmount.Name = "BillAmount";
			this.BillAmount.Size = new System.Drawing.Size(100, 21);
			this.BillAmount.TabIndex = 45;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.txtInquiredSaleRRN);
			this.tabPage3.Controls.Add(this.txtInquiredSaleTerminal);
			this.tabPage3.Controls.Add(this.label42);
			this.tabPage3.Controls.Add(this.txtInquiredSaleApprovalCode);
			this.tabPage3.Controls.Add(this.label43);
			this.tabPage3.Controls.Add(this.txtInquiredSaleMerchant);
			this.tabPage3.Controls.Add(this.label44);
			this.tabPage3.Controls.Add(this.txtInquiredSaleOptinalField);
			this.tabPage3.Controls.Add(this.label45);
			this.tabPage3.Controls.Add(this.txtInquiredSalePcPosStatus);
			this.tabPage3.Controls.Add(this.label46);
			this.tabPage3.Controls.Add(this.txtInquiredSaleRRN3);
			this.tabPage3.Controls.Add(this.label48);
			this.tabPage3.Controls.Add(this.label49);
			this.tabPage3.Controls.Add(this.label50);
			this.tabPage3.Controls.Add(this.label51);
			this.tabPage3.Controls.Add(this.label52);
			this.tabPage3.Controls.Add(this.txtInquiredSaletransactionDate);
			this.tabPage3.Controls.Add(this.txtInquiredSaleSerialNo);
			this.tabPage3.Controls.Add(this.label53);
			this.tabPage3.Controls.Add(this.txtInquiredSaleTransactionTime);
			this.tabPage3.Controls.Add(this.label54);
			this.tabPage3.Controls.Add(this.txtInquiredSaleResponseCode);
			this.tabPage3.Controls.Add(this.txtInquiredSaleTransactionNo);
			this.tabPage3.Controls.Add(this.txtInquiredSaleCardNo);
			this.tabPage3.Controls.Add(this.label55);
			this.tabPage3.Controls.Add(this.textBox13);
			this.tabPage3.Controls.Add(this.txtInquiredSalePrcosseingCode);
			this.tabPage3.Controls.Add(this.txtPacketTypeInquiredSale);
			this.tabPage3.Controls.Add(this.label56);
			this.tabPage3.Controls.Add(this.btnInquiredSalePayBill);
			this.tabPage3.Controls.Add(this.label58);
			this.tabPage3.Controls.Add(this.textInquiredSaleSaleId);
			this.tabPage3.Controls.Add(this.txtInquiredSaleAmountf);
			this.tabPage3.Controls.Add(this.txtInquiredSaleAmount);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(734, 333);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "خرید شناسه دار با استعلام";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// txtInquiredSaleRRN
			// 
			this.txtInquiredSaleRRN.Location = new System.Drawing.Point(31, 40);
			this.txtInquiredSaleRRN.Name = "txtInquiredSaleRRN";
			this.txtInquiredSaleRRN.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleRRN.TabIndex = 103;
			// 
			// txtInquiredSaleTerminal
			// 
			this.txtInquiredSaleTerminal.Location = new System.Drawing.Point(31, 94);
			this.txtInquiredSaleTerminal.Name = "txtInquiredSaleTerminal";
			this.txtInquiredSaleTerminal.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleTerminal.TabIndex = 102;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(401, 205);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(84, 13);
			this.label42.TabIndex = 96;
			this.label42.Text = "transactionDate";
			// 
			// txtInquiredSaleApprovalCode
			// 
			this.txtInquiredSaleApprovalCode.Location = new System.Drawing.Point(31, 67);
			this.txtInquiredSaleApprovalCode.Name = "txtInquiredSaleApprovalCode";
			this.txtInquiredSaleApprovalCode.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleApprovalCode.TabIndex = 104;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(400, 178);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(85, 13);
			this.label43.TabIndex = 97;
			this.label43.Text = "TransactionTime";
			// 
			// txtInquiredSaleMerchant
			// 
			this.txtInquiredSaleMerchant.Location = new System.Drawing.Point(31, 121);
			this.txtInquiredSaleMerchant.Name = "txtInquiredSaleMerchant";
			this.txtInquiredSaleMerchant.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleMerchant.TabIndex = 105;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(409, 151);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(76, 13);
			this.label44.TabIndex = 98;
			this.label44.Text = "TransactionNo";
			// 
			// txtInquiredSaleOptinalField
			// 
			this.txtInquiredSaleOptinalField.Location = new System.Drawing.Point(31, 148);
			this.txtInquiredSaleOptinalField.Name = "txtInquiredSaleOptinalField";
			this.txtInquiredSaleOptinalField.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleOptinalField.TabIndex = 106;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(397, 124);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(88, 13);
			this.label45.TabIndex = 99;
			this.label45.Text = "ProccessingCode";
			// 
			// txtInquiredSalePcPosStatus
			// 
			this.txtInquiredSalePcPosStatus.Location = new System.Drawing.Point(31, 175);
			this.txtInquiredSalePcPosStatus.Name = "txtInquiredSalePcPosStatus";
			this.txtInquiredSalePcPosStatus.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSalePcPosStatus.TabIndex = 107;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(442, 97);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(43, 13);
			this.label46.TabIndex = 100;
			this.label46.Text = "CardNo";
			// 
			// txtInquiredSaleRRN3
			// 
			this.txtInquiredSaleRRN3.AutoSize = true;
			this.txtInquiredSaleRRN3.Location = new System.Drawing.Point(185, 43);
			this.txtInquiredSaleRRN3.Name = "txtInquiredSaleRRN3";
			this.txtInquiredSaleRRN3.Size = new System.Drawing.Size(28, 13);
			this.txtInquiredSaleRRN3.TabIndex = 113;
			this.txtInquiredSaleRRN3.Text = "RRN";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(406, 70);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(79, 13);
			this.label48.TabIndex = 101;
			this.label48.Text = "ResponseCode";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(138, 70);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(75, 13);
			this.label49.TabIndex = 112;
			this.label49.Text = "ApprovalCode";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(422, 43);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(63, 13);
			this.label50.TabIndex = 95;
			this.label50.Text = "PacketType";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(166, 97);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(47, 13);
			this.label51.TabIndex = 111;
			this.label51.Text = "Terminal";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(439, 232);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(46, 13);
			this.label52.TabIndex = 118;
			this.label52.Text = "SerialNo";
			// 
			// txtInquiredSaletransactionDate
			// 
			this.txtInquiredSaletransactionDate.Location = new System.Drawing.Point(282, 202);
			this.txtInquiredSaletransactionDate.Name = "txtInquiredSaletransactionDate";
			this.txtInquiredSaletransactionDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaletransactionDate.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaletransactionDate.TabIndex = 94;
			// 
			// txtInquiredSaleSerialNo
			// 
			this.txtInquiredSaleSerialNo.Location = new System.Drawing.Point(282, 229);
			this.txtInquiredSaleSerialNo.Name = "txtInquiredSaleSerialNo";
			this.txtInquiredSaleSerialNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaleSerialNo.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleSerialNo.TabIndex = 117;
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(161, 124);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(52, 13);
			this.label53.TabIndex = 110;
			this.label53.Text = "Merchant";
			// 
			// txtInquiredSaleTransactionTime
			// 
			this.txtInquiredSaleTransactionTime.Location = new System.Drawing.Point(282, 175);
			this.txtInquiredSaleTransactionTime.Name = "txtInquiredSaleTransactionTime";
			this.txtInquiredSaleTransactionTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaleTransactionTime.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleTransactionTime.TabIndex = 93;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(144, 151);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(69, 13);
			this.label54.TabIndex = 109;
			this.label54.Text = "OptionalField";
			// 
			// txtInquiredSaleResponseCode
			// 
			this.txtInquiredSaleResponseCode.Location = new System.Drawing.Point(282, 67);
			this.txtInquiredSaleResponseCode.Name = "txtInquiredSaleResponseCode";
			this.txtInquiredSaleResponseCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaleResponseCode.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleResponseCode.TabIndex = 116;
			// 
			// txtInquiredSaleTransactionNo
			// 
			this.txtInquiredSaleTransactionNo.Location = new System.Drawing.Point(282, 148);
			this.txtInquiredSaleTransactionNo.Name = "txtInquiredSaleTransactionNo";
			this.txtInquiredSaleTransactionNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaleTransactionNo.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleTransactionNo.TabIndex = 92;
			// 
			// txtInquiredSaleCardNo
			// 
			this.txtInquiredSaleCardNo.Location = new System.Drawing.Point(282, 94);
			this.txtInquiredSaleCardNo.Name = "txtInquiredSaleCardNo";
			this.txtInquiredSaleCardNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSaleCardNo.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleCardNo.TabIndex = 89;
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(147, 178);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(66, 13);
			this.label55.TabIndex = 108;
			this.label55.Text = "PcPosStatus";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(31, 202);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(100, 21);
			this.textBox13.TabIndex = 115;
			// 
			// txtInquiredSalePrcosseingCode
			// 
			this.txtInquiredSalePrcosseingCode.Location = new System.Drawing.Point(282, 121);
			this.txtInquiredSalePrcosseingCode.Name = "txtInquiredSalePrcosseingCode";
			this.txtInquiredSalePrcosseingCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtInquiredSalePrcosseingCode.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSalePrcosseingCode.TabIndex = 91;
			// 
			// txtPacketTypeInquiredSale
			// 
			this.txtPacketTypeInquiredSale.Location = new System.Drawing.Point(282, 40);
			this.txtPacketTypeInquiredSale.Name = "txtPacketTypeInquiredSale";
			this.txtPacketTypeInquiredSale.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPacketTypeInquiredSale.Size = new System.Drawing.Size(100, 21);
			this.txtPacketTypeInquiredSale.TabIndex = 90;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(169, 205);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(44, 13);
			this.label56.TabIndex = 114;
			this.label56.Text = "Amount";
			// 
			// btnInquiredSalePayBill
			// 
			this.btnInquiredSalePayBill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnInquiredSalePayBill.Location = new System.Drawing.Point(532, 300);
			this.btnInquiredSalePayBill.Name = "btnInquiredSalePayBill";
			this.btnInquiredSalePayBill.Size = new System.Drawing.Size(187, 23);
			this.btnInquiredSalePayBill.TabIndex = 88;
			this.btnInquiredSalePayBill.Text = "پرداخت قبض";
			this.btnInquiredSalePayBill.UseVisualStyleBackColor = true;
			this.btnInquiredSalePayBill.Click += new System.EventHandler(this.btnInquiredSalePayBill_Click);
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(638, 43);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(87, 13);
			this.label58.TabIndex = 85;
			this.label58.Text = "شناسه استعلام ";
			// 
			// textInquiredSaleSaleId
			// 
			this.textInquiredSaleSaleId.Location = new System.Drawing.Point(532, 40);
			this.textInquiredSaleSaleId.Name = "textInquiredSaleSaleId";
			this.textInquiredSaleSaleId.Size = new System.Drawing.Size(100, 21);
			this.textInquiredSaleSaleId.TabIndex = 84;
			// 
			// txtInquiredSaleAmountf
			// 
			this.txtInquiredSaleAmountf.AutoSize = true;
			this.txtInquiredSaleAmountf.Location = new System.Drawing.Point(458, 259);
			this.txtInquiredSaleAmountf.Name = "txtInquiredSaleAmountf";
			this.txtInquiredSaleAmountf.Size = new System.Drawing.Size(27, 13);
			this.txtInquiredSaleAmountf.TabIndex = 83;
			this.txtInquiredSaleAmountf.Text = "مبلغ";
			// 
			// txtInquiredSaleAmount
			// 
			this.txtInquiredSaleAmount.Location = new System.Drawing.Point(282, 256);
			this.txtInquiredSaleAmount.Name = "txtInquiredSaleAmount";
			this.txtInquiredSaleAmount.Size = new System.Drawing.Size(100, 21);
			this.txtInquiredSaleAmount.TabIndex = 82;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.txtRRNInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtTerminalInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label47);
			this.tabPage4.Controls.Add(this.txtApprovalCodeInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label57);
			this.tabPage4.Controls.Add(this.txtMerchantnoInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label59);
			this.tabPage4.Controls.Add(this.txtOptinalFieldInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label60);
			this.tabPage4.Controls.Add(this.txtPcPosStatusInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label61);
			this.tabPage4.Controls.Add(this.label62);
			this.tabPage4.Controls.Add(this.label63);
			this.tabPage4.Controls.Add(this.label64);
			this.tabPage4.Controls.Add(this.label65);
			this.tabPage4.Controls.Add(this.label66);
			this.tabPage4.Controls.Add(this.label67);
			this.tabPage4.Controls.Add(this.txtTransactionTimeInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtSerialNoInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label68);
			this.tabPage4.Controls.Add(this.txtTransactionTime);
			this.tabPage4.Controls.Add(this.label69);
			this.tabPage4.Controls.Add(this.txtResponseCodeInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtTransactionNoInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtCardNoInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label70);
			this.tabPage4.Controls.Add(this.txtAmountInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtProcessingCodeInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.txtPacketTypeInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label71);
			this.tabPage4.Controls.Add(this.btnPayBillInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label72);
			this.tabPage4.Controls.Add(this.txtSaleIdInquiredSaleOrganization);
			this.tabPage4.Controls.Add(this.label73);
			this.tabPage4.Controls.Add(this.txtSaleAmountInquiredSaleOrganization);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(734, 333);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "خرید شناسه دار سازمانی با استعلام";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// txtRRNInquiredSaleOrganization
			// 
			this.txtRRNInquiredSaleOrganization.Location = new System.Drawing.Point(31, 40);
			this.txtRRNInquiredSaleOrganization.Name = "txtRRNInquiredSaleOrganization";
			this.txtRRNInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtRRNInquiredSaleOrganization.TabIndex = 138;
			// 
			// txtTerminalInquiredSaleOrganization
			// 
			this.txtTerminalInquiredSaleOrganization.Location = new System.Drawing.Point(31, 94);
			this.txtTerminalInquiredSaleOrganization.Name = "txtTerminalInquiredSaleOrganization";
			this.txtTerminalInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtTerminalInquiredSaleOrganization.TabIndex = 137;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(401, 205);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(84, 13);
			this.label47.TabIndex = 131;
			this.label47.Text = "transactionDate";
			// 
			// txtApprovalCodeInquiredSaleOrganization
			// 
			this.txtApprovalCodeInquiredSaleOrganization.Location = new System.Drawing.Point(31, 67);
			this.txtApprovalCodeInquiredSaleOrganization.Name = "txtApprovalCodeInquiredSaleOrganization";
			this.txtApprovalCodeInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtApprovalCodeInquiredSaleOrganization.TabIndex = 139;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(400, 178);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(85, 13);
			this.label57.TabIndex = 132;
			this.label57.Text = "TransactionTime";
			// 
			// txtMerchantnoInquiredSaleOrganization
			// 
			this.txtMerchantnoInquiredSaleOrganization.Location = new System.Drawing.Point(31, 121);
			this.txtMerchantnoInquiredSaleOrganization.Name = "txtMerchantnoInquiredSaleOrganization";
			this.txtMerchantnoInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtMerchantnoInquiredSaleOrganization.TabIndex = 140;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(409, 151);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(76, 13);
			this.label59.TabIndex = 133;
			this.label59.Text = "TransactionNo";
			// 
			// txtOptinalFieldInquiredSaleOrganization
			// 
			this.txtOptinalFieldInquiredSaleOrganization.Location = new System.Drawing.Point(31, 148);
			this.txtOptinalFieldInquiredSaleOrganization.Name = "txtOptinalFieldInquiredSaleOrganization";
			this.txtOptinalFieldInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtOptinalFieldInquiredSaleOrganization.TabIndex = 141;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(397, 124);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(88, 13);
			this.label60.TabIndex = 134;
			this.label60.Text = "ProccessingCode";
			// 
			// txtPcPosStatusInquiredSaleOrganization
			// 
			this.txtPcPosStatusInquiredSaleOrganization.Location = new System.Drawing.Point(31, 175);
			this.txtPcPosStatusInquiredSaleOrganization.Name = "txtPcPosStatusInquiredSaleOrganization";
			this.txtPcPosStatusInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtPcPosStatusInquiredSaleOrganization.TabIndex = 142;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(442, 97);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(43, 13);
			this.label61.TabIndex = 135;
			this.label61.Text = "CardNo";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(185, 43);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(28, 13);
			this.label62.TabIndex = 148;
			this.label62.Text = "RRN";
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(406, 70);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(79, 13);
			this.label63.TabIndex = 136;
			this.label63.Text = "ResponseCode";
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(138, 70);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(75, 13);
			this.label64.TabIndex = 147;
			this.label64.Text = "ApprovalCode";
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Location = new System.Drawing.Point(422, 43);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(63, 13);
			this.label65.TabIndex = 130;
			this.label65.Text = "PacketType";
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(166, 97);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(47, 13);
			this.label66.TabIndex = 146;
			this.label66.Text = "Terminal";
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(439, 232);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(46, 13);
			this.label67.TabIndex = 153;
			this.label67.Text = "SerialNo";
			// 
			// txtTransactionTimeInquiredSaleOrganization
			// 
			this.txtTransactionTimeInquiredSaleOrganization.Location = new System.Drawing.Point(282, 202);
			this.txtTransactionTimeInquiredSaleOrganization.Name = "txtTransactionTimeInquiredSaleOrganization";
			this.txtTransactionTimeInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtTransactionTimeInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtTransactionTimeInquiredSaleOrganization.TabIndex = 129;
			// 
			// txtSerialNoInquiredSaleOrganization
			// 
			this.txtSerialNoInquiredSaleOrganization.Location = new System.Drawing.Point(282, 229);
			this.txtSerialNoInquiredSaleOrganization.Name = "txtSerialNoInquiredSaleOrganization";
			this.txtSerialNoInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtSerialNoInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtSerialNoInquiredSaleOrganization.TabIndex = 152;
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(161, 124);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(52, 13);
			this.label68.TabIndex = 145;
			this.label68.Text = "Merchant";
			// 
			// txtTransactionTime
			// 
			this.txtTransactionTime.Location = new System.Drawing.Point(282, 175);
			this.txtTransactionTime.Name = "txtTransactionTime";
			this.txtTransactionTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtTransactionTime.Size = new System.Drawing.Size(100, 21);
			this.txtTransactionTime.TabIndex = 128;
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Location = new System.Drawing.Point(144, 151);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(69, 13);
			this.label69.TabIndex = 144;
			this.label69.Text = "OptionalField";
			// 
			// txtResponseCodeInquiredSaleOrganization
			// 
			this.txtResponseCodeInquiredSaleOrganization.Location = new System.Drawing.Point(282, 67);
			this.txtResponseCodeInquiredSaleOrganization.Name = "txtResponseCodeInquiredSaleOrganization";
			this.txtResponseCodeInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtResponseCodeInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtResponseCodeInquiredSaleOrganization.TabIndex = 151;
			// 
			// txtTransactionNoInquiredSaleOrganization
			// 
			this.txtTransactionNoInquiredSaleOrganization.Location = new System.Drawing.Point(282, 148);
			this.txtTransactionNoInquiredSaleOrganization.Name = "txtTransactionNoInquiredSaleOrganization";
			this.txtTransactionNoInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtTransactionNoInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtTransactionNoInquiredSaleOrganization.TabIndex = 127;
			// 
			// txtCardNoInquiredSaleOrganization
			// 
			this.txtCardNoInquiredSaleOrganization.Location = new System.Drawing.Point(282, 94);
			this.txtCardNoInquiredSaleOrganization.Name = "txtCardNoInquiredSaleOrganization";
			this.txtCardNoInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtCardNoInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtCardNoInquiredSaleOrganization.TabIndex = 124;
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Location = new System.Drawing.Point(147, 178);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(66, 13);
			this.label70.TabIndex = 143;
			this.label70.Text = "PcPosStatus";
			// 
			// txtAmountInquiredSaleOrganization
			// 
			this.txtAmountInquiredSaleOrganization.Location = new System.Drawing.Point(31, 202);
			this.txtAmountInquiredSaleOrganization.Name = "txtAmountInquiredSaleOrganization";
			this.txtAmountInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtAmountInquiredSaleOrganization.TabIndex = 150;
			// 
			// txtProcessingCodeInquiredSaleOrganization
			// 
			this.txtProcessingCodeInquiredSaleOrganization.Location = new System.Drawing.Point(282, 121);
			this.txtProcessingCodeInquiredSaleOrganization.Name = "txtProcessingCodeInquiredSaleOrganization";
			this.txtProcessingCodeInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtProcessingCodeInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtProcessingCodeInquiredSaleOrganization.TabIndex = 126;
			// 
			// txtPacketTypeInquiredSaleOrganization
			// 
			this.txtPacketTypeInquiredSaleOrganization.Location = new System.Drawing.Point(282, 40);
			this.txtPacketTypeInquiredSaleOrganization.Name = "txtPacketTypeInquiredSaleOrganization";
			this.txtPacketTypeInquiredSaleOrganization.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtPacketTypeInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtPacketTypeInquiredSaleOrganization.TabIndex = 125;
			// 
			// label71
			// 
			this.label71.AutoSize = true;
			this.label71.Location = new System.Drawing.Point(169, 205);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(44, 13);
			this.label71.TabIndex = 149;
			this.label71.Text = "Amount";
			// 
			// btnPayBillInquiredSaleOrganization
			// 
			this.btnPayBillInquiredSaleOrganization.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnPayBillInquiredSaleOrganization.Location = new System.Drawing.Point(532, 300);
			this.btnPayBillInquiredSaleOrganization.Name = "btnPayBillInquiredSaleOrganization";
			this.btnPayBillInquiredSaleOrganization.Size = new System.Drawing.Size(187, 23);
			this.btnPayBillInquiredSaleOrganization.TabIndex = 123;
			this.btnPayBillInquiredSaleOrganization.Text = "پرداخت قبض";
			this.btnPayBillInquiredSaleOrganization.UseVisualStyleBackColor = true;
			this.btnPayBillInquiredSaleOrganization.Click += new System.EventHandler(this.btnPayBillInquiredSaleOrganization_Click);
			// 
			// label72
			// 
			this.label72.AutoSize = true;
			this.label72.Location = new System.Drawing.Point(638, 43);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(87, 13);
			this.label72.TabIndex = 122;
			this.label72.Text = "شناسه استعلام ";
			// 
			// txtSaleIdInquiredSaleOrganization
			// 
			this.txtSaleIdInquiredSaleOrganization.Location = new System.Drawing.Point(532, 40);
			this.txtSaleIdInquiredSaleOrganization.Name = "txtSaleIdInquiredSaleOrganization";
			this.txtSaleIdInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtSaleIdInquiredSaleOrganization.TabIndex = 121;
			// 
			// label73
			// 
			this.label73.AutoSize = true;
			this.label73.Location = new System.Drawing.Point(698, 70);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(27, 13);
			this.label73.TabIndex = 120;
			this.label73.Text = "مبلغ";
			// 
			// txtSaleAmountInquiredSaleOrganization
			// 
			this.txtSaleAmountInquiredSaleOrganization.Location = new System.Drawing.Point(532, 67);
			this.txtSaleAmountInquiredSaleOrganization.Name = "txtSaleAmountInquiredSaleOrganization";
			this.txtSaleAmountInquiredSaleOrganization.Size = new System.Drawing.Size(100, 21);
			this.txtSaleAmountInquiredSaleOrganization.TabIndex = 119;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.radRadioButtonAsync);
			this.groupBox2.Controls.Add(this.radRadioButtonSync);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.cmbConncectionType);
			this.groupBox2.Controls.Add(this.cmbSerialPort);
			this.groupBox2.Controls.Add(this.label22);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtSearchValue);
			this.groupBox2.Controls.Add(this.cmbSearchType);
			this.groupBox2.Controls.Add(this.btnSearchPos);
			this.groupBox2.Controls.Add(this.radTreeView1);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.groupBox2.Location = new System.Drawing.Point(3, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBox2.Size = new System.Drawing.Size(309, 410);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "جستجو";
			// 
			// radRadioButtonAsync
			// 
			this.radRadioButtonAsync.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radRadioButtonAsync.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.radRadioButtonAsync.Location = new System.Drawing.Point(80, 333);
			this.radRadioButtonAsync.Name = "radRadioButtonAsync";
			// 
			// 
			// 
			this.radRadioButtonAsync.RootElement.AccessibleDescription = null;
			this.radRadioButtonAsync.RootElement.AccessibleName = null;
			this.radRadioButtonAsync.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 333, 110, 18);
			this.radRadioButtonAsync.Size = new System.Drawing.Size(49, 17);
			this.radRadioButtonAsync.TabIndex = 40;
			this.radRadioButtonAsync.TabStop = true;
			this.radRadioButtonAsync.Text = "Async";
			this.radRadioButtonAsync.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// radRadioButtonSync
			// 
			this.radRadioButtonSync.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radRadioButtonSync.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.radRadioButtonSync.Location = new System.Drawing.Point(200, 333);
			this.radRadioButtonSync.Name = "radRadioButtonSync";
			// 
			// 
			// 
			this.radRadioButtonSync.RootElement.AccessibleDescription = null;
			this.radRadioButtonSync.RootElement.AccessibleName = null;
			this.radRadioButtonSync.RootElement.ControlBounds = new System.Drawing.Rectangle(200, 333, 110, 18);
			this.radRadioButtonSync.Size = new System.Drawing.Size(44, 17);
			this.radRadioButtonSync.TabIndex = 39;
			this.radRadioButtonSync.Text = "Sync";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(228, 278);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(50, 13);
			this.label23.TabIndex = 10;
			this.label23.Text = "نوع اتصال";
			// 
			// cmbConncectionType
			// 
			this.cmbConncectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbConncectionType.FormattingEnabled = true;
			this.cmbConncectionType.Items.AddRange(new object[] {
									"Lan/Ethernet",
									"Serial/Com"});
			this.cmbConncectionType.Location = new System.Drawing.Point(34, 275);
			this.cmbConncectionType.Name = "cmbConncectionType";
			this.cmbConncectionType.Size = new System.Drawing.Size(149, 21);
			this.cmbConncectionType.TabIndex = 9;
			// 
			// cmbSerialPort
			// 
			this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSerialPort.FormattingEnabled = true;
			this.cmbSerialPort.Location = new System.Drawing.Point(34, 302);
			this.cmbSerialPort.Name = "cmbSerialPort";
			this.cmbSerialPort.Size = new System.Drawing.Size(149, 21);
			this.cmbSerialPort.TabIndex = 8;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(234, 305);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(44, 13);
			this.label22.TabIndex = 7;
			this.label22.Text = "نام پورت";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(63, 26);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(74, 13);
			this.label15.TabIndex = 5;
			this.label15.Text = "مقدار مورد نظر";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(223, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(60, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "نوع جستجو";
			// 
			// txtSearchValue
			// 
			this.txtSearchValue.Location = new System.Drawing.Point(34, 53);
			this.txtSearchValue.Name = "txtSearchValue";
			this.txtSearchValue.Size = new System.Drawing.Size(100, 21);
			this.txtSearchValue.TabIndex = 3;
			// 
			// cmbSearchType
			// 
			this.cmbSearchType.FormattingEnabled = true;
			this.cmbSearchType.Items.AddRange(new object[] {
									"همه",
									"ادرس Ip",
									"شماره ترمینال ",
									"شماره مشتری",
									"نام فروشگاه"});
			this.cmbSearchType.Location = new System.Drawing.Point(159, 53);
			this.cmbSearchType.Name = "cmbSearchType";
			this.cmbSearchType.Size = new System.Drawing.Size(121, 21);
			this.cmbSearchType.TabIndex = 2;
			// 
			// btnSearchPos
			// 
			this.btnSearchPos.Location = new System.Drawing.Point(34, 355);
			this.btnSearchPos.Name = "btnSearchPos";
			this.btnSearchPos.Size = new System.Drawing.Size(241, 23);
			this.btnSearchPos.TabIndex = 1;
			this.btnSearchPos.Text = "جستجو";
			this.btnSearchPos.UseVisualStyleBackColor = true;
			this.btnSearchPos.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// radTreeView1
			// 
			this.radTreeView1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.radTreeView1.DataSource = this.posDeviceBindingSource;
			this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.radTreeView1.Location = new System.Drawing.Point(34, 85);
			this.radTreeView1.Name = "radTreeView1";
			this.radTreeView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			// 
			// 
			// 
			this.radTreeView1.RootElement.AccessibleDescription = null;
			this.radTreeView1.RootElement.AccessibleName = null;
			this.radTreeView1.RootElement.ControlBounds = new System.Drawing.Rectangle(34, 85, 150, 250);
			this.radTreeView1.Size = new System.Drawing.Size(246, 184);
			this.radTreeView1.SpacingBetweenNodes = -1;
			this.radTreeView1.TabIndex = 0;
			this.radTreeView1.Text = "radTreeViewSearchResult";
			// 
			// posDeviceBindingSource
			// 
			this.posDeviceBindingSource.DataSource = typeof(PcPosDll.PosDevice);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1110, 434);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Main";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.RightToLeftLayout = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "لطفا کارت را بکشید و منتظر انجام عملیات باشید";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rdbAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdbPercent)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAsync)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radRadioButtonSync)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.posDeviceBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ComboBox cmbxDivideType;
		private System.Windows.Forms.Label label74;
		private Telerik.WinControls.UI.RadRadioButton rdbAmount;
		private Telerik.WinControls.UI.RadRadioButton rdbPercent;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtMultiMerchant;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Button btnSearchPos;
		private System.Windows.Forms.TextBox txtSearchValue;
		private System.Windows.Forms.ComboBox cmbSearchType;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox cmbSerialPort;
		private System.Windows.Forms.ComboBox cmbConncectionType;
		private System.Windows.Forms.Label label23;
		public System.Windows.Forms.Label ResponseCoderrr;
		private Telerik.WinControls.UI.RadRadioButton radRadioButtonSync;
		private Telerik.WinControls.UI.RadRadioButton radRadioButtonAsync;
		private System.Windows.Forms.BindingSource posDeviceBindingSource;
		private Telerik.WinControls.UI.RadTreeView radTreeView1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TextBox txtInquiredSaleRRN;
		private System.Windows.Forms.TextBox txtInquiredSalePcPosStatus;
		private System.Windows.Forms.TextBox txtProcessingCodeInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtPacketTypeInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtAmountInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtCardNoInquiredSaleOrganization;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.TextBox txtInquiredSaleTerminal;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox txtInquiredSaleApprovalCode;
		private System.Windows.Forms.TextBox txtInquiredSaletransactionDate;
		private System.Windows.Forms.TextBox txtInquiredSaleMerchant;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label txtInquiredSaleRRN3;
		private System.Windows.Forms.Label label49;
		public System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox txtInquiredSaleTransactionTime;
		private System.Windows.Forms.TextBox txtInquiredSaleOptinalField;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox txtApprovalCodeInquiredSaleOrganization;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox txtInquiredSaleTransactionNo;
		private System.Windows.Forms.TextBox txtInquiredSalePrcosseingCode;
		private System.Windows.Forms.TextBox txtMerchantnoInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtOptinalFieldInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtPcPosStatusInquiredSaleOrganization;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtInquiredSaleResponseCode;
		private System.Windows.Forms.TextBox txtResponseCodeInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtInquiredSaleCardNo;
		private System.Windows.Forms.TextBox textInquiredSaleSaleId;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Button btnInquiredSalePayBill;
		private System.Windows.Forms.TextBox txtInquiredSaleAmount;
		private System.Windows.Forms.Label txtInquiredSaleAmountf;
		private System.Windows.Forms.TextBox txtPacketTypeInquiredSale;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.TextBox txtInquiredSaleSerialNo;
		private System.Windows.Forms.TextBox txtSerialNoInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtTransactionTime;
		private System.Windows.Forms.TextBox txtSaleAmountInquiredSaleOrganization;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.TextBox txtSaleIdInquiredSaleOrganization;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Button btnPayBillInquiredSaleOrganization;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.TextBox txtTransactionTimeInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtTransactionNoInquiredSaleOrganization;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.TextBox txtRRNInquiredSaleOrganization;
		private System.Windows.Forms.TextBox txtTerminalInquiredSaleOrganization;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label64;
		public System.Windows.Forms.Label label63;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.TextBox txtPayPosSerialNo;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtPayId;
		private System.Windows.Forms.TextBox txtPayAmount;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox BillRRN;
		private System.Windows.Forms.TextBox BillTerminal;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox BillApprovalCode;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox BillMerchant;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox BillOptionalField;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox BillPcPosStatus;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		public System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox BilltransactionDate;
		private System.Windows.Forms.TextBox BillSerialNo;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox BillTransactionTime;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox BillResponseCode;
		private System.Windows.Forms.TextBox BillTransactionNo;
		private System.Windows.Forms.TextBox BillCardNo;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.TextBox BillProcessingCode;
		private System.Windows.Forms.TextBox BillPacketType;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Button BillAction;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox BillPayId;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox BillId;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox BillAmount;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox ResponseCode;
		private System.Windows.Forms.TextBox Amount;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Terminal;
		private System.Windows.Forms.TextBox RRN;
		private System.Windows.Forms.TextBox ApprovalCode;
		private System.Windows.Forms.TextBox Merchant;
		private System.Windows.Forms.TextBox OptionalField;
		private System.Windows.Forms.TextBox PcPosStatus;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox transactionDate;
		private System.Windows.Forms.TextBox TransactionTime;
		private System.Windows.Forms.TextBox TransactionNo;
		private System.Windows.Forms.TextBox ProccessingCode;
		private System.Windows.Forms.TextBox PacketType;
		private System.Windows.Forms.TextBox CardNo;
		private System.Windows.Forms.Button SaleAction;
		private System.Windows.Forms.TextBox txtSerialNo;
	}
}
