namespace Print.Manager.UI
{
    partial class OptionForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            this.rotateSequenceCheckBox = new System.Windows.Forms.CheckBox();
            this.fontSizeTextBox = new System.Windows.Forms.TextBox();
            this.showCollectedCheckBox = new System.Windows.Forms.CheckBox();
            this.btnOK = new AirComponent.ucButton();
            this.btnCancel = new AirComponent.ucButton();
            this.tbarTitle = new AirComponent.ucTitleBar();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.selectUcButton = new AirComponent.ucButton();
            this.downloadImagePathTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.productNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GetOrderAutoIntervalsTextBox = new System.Windows.Forms.TextBox();
            this.GetPictureTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.IsFromShareFalseRadioButton = new System.Windows.Forms.RadioButton();
            this.IsFromShareTrueRadioButton = new System.Windows.Forms.RadioButton();
            this.FromShareFilePathTextBox = new System.Windows.Forms.TextBox();
            this.FromShareFilePathLabel = new System.Windows.Forms.Label();
            this.IsFromShareLabel = new System.Windows.Forms.Label();
            this.GetPictureTypeLabel = new System.Windows.Forms.Label();
            this.OutletIdTextBox = new System.Windows.Forms.TextBox();
            this.OutLetIdLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.onlineRadioButton = new System.Windows.Forms.RadioButton();
            this.onSiteRadioButton = new System.Windows.Forms.RadioButton();
            this.DealPlatformNameLabel = new System.Windows.Forms.Label();
            this.ApiIPGroupBox = new System.Windows.Forms.GroupBox();
            this.AppIDTextBox = new System.Windows.Forms.TextBox();
            this.ApiIPPathTextBox = new System.Windows.Forms.TextBox();
            this.AppIDLabel = new System.Windows.Forms.Label();
            this.ApiIPPathLabel = new System.Windows.Forms.Label();
            this.ApiIPlabel = new System.Windows.Forms.Label();
            this.TicketPrinterGroupBox = new System.Windows.Forms.GroupBox();
            this.TicketPrinterNameTextBox = new System.Windows.Forms.TextBox();
            this.IsPrintTicketFalseRadioButton = new System.Windows.Forms.RadioButton();
            this.IsPrintTicketTrueRadioButton = new System.Windows.Forms.RadioButton();
            this.TicketPrinterNameLabel = new System.Windows.Forms.Label();
            this.IsPrintTicketLabel = new System.Windows.Forms.Label();
            this.TicketPrintLabel = new System.Windows.Forms.Label();
            this.IsGetOrderAutoGroupBox = new System.Windows.Forms.GroupBox();
            this.IsGetOrderAutoTrueButton = new System.Windows.Forms.RadioButton();
            this.IsGetOrderAutoFalseButton = new System.Windows.Forms.RadioButton();
            this.IsGetOrderAutolabl = new System.Windows.Forms.Label();
            this.defaultTabLabel = new System.Windows.Forms.Label();
            this.defaultTabComboBox = new System.Windows.Forms.ComboBox();
            this.chkGeneric = new System.Windows.Forms.CheckBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.downloadImageFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlBody.SuspendLayout();
            this.GetPictureTypeGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ApiIPGroupBox.SuspendLayout();
            this.TicketPrinterGroupBox.SuspendLayout();
            this.IsGetOrderAutoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rotateSequenceCheckBox
            // 
            this.rotateSequenceCheckBox.AutoSize = true;
            this.rotateSequenceCheckBox.Font = new System.Drawing.Font("Arial", 11F);
            this.rotateSequenceCheckBox.Location = new System.Drawing.Point(521, 49);
            this.rotateSequenceCheckBox.Name = "rotateSequenceCheckBox";
            this.rotateSequenceCheckBox.Size = new System.Drawing.Size(327, 21);
            this.rotateSequenceCheckBox.TabIndex = 4;
            this.rotateSequenceCheckBox.Text = "Print in rotate sequence (Non-generic printers)";
            this.rotateSequenceCheckBox.UseVisualStyleBackColor = true;
            this.rotateSequenceCheckBox.Visible = false;
            // 
            // fontSizeTextBox
            // 
            this.fontSizeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fontSizeTextBox.Location = new System.Drawing.Point(768, 6);
            this.fontSizeTextBox.Name = "fontSizeTextBox";
            this.fontSizeTextBox.Size = new System.Drawing.Size(80, 20);
            this.fontSizeTextBox.TabIndex = 6;
            this.fontSizeTextBox.Text = "12";
            this.fontSizeTextBox.Visible = false;
            // 
            // showCollectedCheckBox
            // 
            this.showCollectedCheckBox.AutoSize = true;
            this.showCollectedCheckBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.showCollectedCheckBox.Location = new System.Drawing.Point(685, 79);
            this.showCollectedCheckBox.Name = "showCollectedCheckBox";
            this.showCollectedCheckBox.Size = new System.Drawing.Size(181, 22);
            this.showCollectedCheckBox.TabIndex = 7;
            this.showCollectedCheckBox.Text = "Show collected orders";
            this.showCollectedCheckBox.UseVisualStyleBackColor = true;
            this.showCollectedCheckBox.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOK.Caption = "OK";
            this.btnOK.Location = new System.Drawing.Point(826, 725);
            this.btnOK.Name = "btnOK";
            this.btnOK.OnLift = ((System.Drawing.Image)(resources.GetObject("btnOK.OnLift")));
            this.btnOK.OnPress = ((System.Drawing.Image)(resources.GetObject("btnOK.OnPress")));
            this.btnOK.Size = new System.Drawing.Size(95, 33);
            this.btnOK.TabIndex = 14;
            this.btnOK.OnClick += new System.EventHandler(this.btnOK_OnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(711, 725);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OnLift = ((System.Drawing.Image)(resources.GetObject("btnCancel.OnLift")));
            this.btnCancel.OnPress = ((System.Drawing.Image)(resources.GetObject("btnCancel.OnPress")));
            this.btnCancel.Size = new System.Drawing.Size(95, 33);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.OnClick += new System.EventHandler(this.btnCancel_OnClick);
            // 
            // tbarTitle
            // 
            this.tbarTitle.BackColor = System.Drawing.Color.Transparent;
            this.tbarTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbarTitle.BackgroundImage")));
            this.tbarTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tbarTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbarTitle.Component = ((System.Drawing.Image)(resources.GetObject("tbarTitle.Component")));
            this.tbarTitle.DisplayClose = false;
            this.tbarTitle.DisplayLogo = false;
            this.tbarTitle.DisplayMaximize = false;
            this.tbarTitle.DisplayMinimize = false;
            this.tbarTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbarTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbarTitle.Location = new System.Drawing.Point(0, 0);
            this.tbarTitle.MouseDownLocation = new System.Drawing.Point(0, 0);
            this.tbarTitle.Name = "tbarTitle";
            this.tbarTitle.Size = new System.Drawing.Size(924, 35);
            this.tbarTitle.TabIndex = 10;
            this.tbarTitle.Title = "Preferences";
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlBody.Controls.Add(this.selectUcButton);
            this.pnlBody.Controls.Add(this.downloadImagePathTextBox);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.productNameTextBox);
            this.pnlBody.Controls.Add(this.label2);
            this.pnlBody.Controls.Add(this.GetOrderAutoIntervalsTextBox);
            this.pnlBody.Controls.Add(this.GetPictureTypeGroupBox);
            this.pnlBody.Controls.Add(this.GetPictureTypeLabel);
            this.pnlBody.Controls.Add(this.OutletIdTextBox);
            this.pnlBody.Controls.Add(this.OutLetIdLabel);
            this.pnlBody.Controls.Add(this.groupBox1);
            this.pnlBody.Controls.Add(this.DealPlatformNameLabel);
            this.pnlBody.Controls.Add(this.ApiIPGroupBox);
            this.pnlBody.Controls.Add(this.ApiIPlabel);
            this.pnlBody.Controls.Add(this.TicketPrinterGroupBox);
            this.pnlBody.Controls.Add(this.TicketPrintLabel);
            this.pnlBody.Controls.Add(this.IsGetOrderAutoGroupBox);
            this.pnlBody.Controls.Add(this.IsGetOrderAutolabl);
            this.pnlBody.Controls.Add(this.defaultTabLabel);
            this.pnlBody.Controls.Add(this.defaultTabComboBox);
            this.pnlBody.Controls.Add(this.chkGeneric);
            this.pnlBody.Controls.Add(this.chkAuto);
            this.pnlBody.Controls.Add(this.btnOK);
            this.pnlBody.Controls.Add(this.btnCancel);
            this.pnlBody.Controls.Add(this.showCollectedCheckBox);
            this.pnlBody.Controls.Add(this.fontSizeTextBox);
            this.pnlBody.Controls.Add(this.rotateSequenceCheckBox);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 35);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(924, 777);
            this.pnlBody.TabIndex = 15;
            // 
            // selectUcButton
            // 
            this.selectUcButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.selectUcButton.BackColor = System.Drawing.Color.Transparent;
            this.selectUcButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.selectUcButton.Caption = "Select";
            this.selectUcButton.Location = new System.Drawing.Point(711, 659);
            this.selectUcButton.Name = "selectUcButton";
            this.selectUcButton.OnLift = ((System.Drawing.Image)(resources.GetObject("selectUcButton.OnLift")));
            this.selectUcButton.OnPress = ((System.Drawing.Image)(resources.GetObject("selectUcButton.OnPress")));
            this.selectUcButton.Size = new System.Drawing.Size(95, 41);
            this.selectUcButton.TabIndex = 50;
            this.selectUcButton.OnClick += new System.EventHandler(this.selectUcButton_OnClick);
            // 
            // downloadImagePathTextBox
            // 
            this.downloadImagePathTextBox.Font = new System.Drawing.Font("Arial", 12F);
            this.downloadImagePathTextBox.Location = new System.Drawing.Point(212, 664);
            this.downloadImagePathTextBox.Name = "downloadImagePathTextBox";
            this.downloadImagePathTextBox.ReadOnly = true;
            this.downloadImagePathTextBox.Size = new System.Drawing.Size(489, 26);
            this.downloadImagePathTextBox.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.Location = new System.Drawing.Point(23, 667);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 18);
            this.label1.TabIndex = 48;
            this.label1.Text = "Download Image Path:";
            // 
            // productNameTextBox
            // 
            this.productNameTextBox.Font = new System.Drawing.Font("Arial", 12F);
            this.productNameTextBox.Location = new System.Drawing.Point(159, 104);
            this.productNameTextBox.Name = "productNameTextBox";
            this.productNameTextBox.Size = new System.Drawing.Size(236, 26);
            this.productNameTextBox.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.Location = new System.Drawing.Point(23, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 18);
            this.label2.TabIndex = 46;
            this.label2.Text = "ProductName:";
            // 
            // GetOrderAutoIntervalsTextBox
            // 
            this.GetOrderAutoIntervalsTextBox.Font = new System.Drawing.Font("Arial", 12F);
            this.GetOrderAutoIntervalsTextBox.Location = new System.Drawing.Point(213, 149);
            this.GetOrderAutoIntervalsTextBox.Name = "GetOrderAutoIntervalsTextBox";
            this.GetOrderAutoIntervalsTextBox.Size = new System.Drawing.Size(182, 26);
            this.GetOrderAutoIntervalsTextBox.TabIndex = 45;
            // 
            // GetPictureTypeGroupBox
            // 
            this.GetPictureTypeGroupBox.Controls.Add(this.IsFromShareFalseRadioButton);
            this.GetPictureTypeGroupBox.Controls.Add(this.IsFromShareTrueRadioButton);
            this.GetPictureTypeGroupBox.Controls.Add(this.FromShareFilePathTextBox);
            this.GetPictureTypeGroupBox.Controls.Add(this.FromShareFilePathLabel);
            this.GetPictureTypeGroupBox.Controls.Add(this.IsFromShareLabel);
            this.GetPictureTypeGroupBox.Font = new System.Drawing.Font("Arial", 12F);
            this.GetPictureTypeGroupBox.Location = new System.Drawing.Point(212, 532);
            this.GetPictureTypeGroupBox.Name = "GetPictureTypeGroupBox";
            this.GetPictureTypeGroupBox.Size = new System.Drawing.Size(509, 100);
            this.GetPictureTypeGroupBox.TabIndex = 44;
            this.GetPictureTypeGroupBox.TabStop = false;
            // 
            // IsFromShareFalseRadioButton
            // 
            this.IsFromShareFalseRadioButton.AutoSize = true;
            this.IsFromShareFalseRadioButton.Location = new System.Drawing.Point(232, 19);
            this.IsFromShareFalseRadioButton.Name = "IsFromShareFalseRadioButton";
            this.IsFromShareFalseRadioButton.Size = new System.Drawing.Size(59, 22);
            this.IsFromShareFalseRadioButton.TabIndex = 5;
            this.IsFromShareFalseRadioButton.TabStop = true;
            this.IsFromShareFalseRadioButton.Text = "false";
            this.IsFromShareFalseRadioButton.UseVisualStyleBackColor = true;
            // 
            // IsFromShareTrueRadioButton
            // 
            this.IsFromShareTrueRadioButton.AutoSize = true;
            this.IsFromShareTrueRadioButton.Location = new System.Drawing.Point(134, 19);
            this.IsFromShareTrueRadioButton.Name = "IsFromShareTrueRadioButton";
            this.IsFromShareTrueRadioButton.Size = new System.Drawing.Size(52, 22);
            this.IsFromShareTrueRadioButton.TabIndex = 4;
            this.IsFromShareTrueRadioButton.TabStop = true;
            this.IsFromShareTrueRadioButton.Text = "true";
            this.IsFromShareTrueRadioButton.UseVisualStyleBackColor = true;
            // 
            // FromShareFilePathTextBox
            // 
            this.FromShareFilePathTextBox.Location = new System.Drawing.Point(173, 57);
            this.FromShareFilePathTextBox.Name = "FromShareFilePathTextBox";
            this.FromShareFilePathTextBox.Size = new System.Drawing.Size(317, 26);
            this.FromShareFilePathTextBox.TabIndex = 3;
            // 
            // FromShareFilePathLabel
            // 
            this.FromShareFilePathLabel.AutoSize = true;
            this.FromShareFilePathLabel.Location = new System.Drawing.Point(18, 60);
            this.FromShareFilePathLabel.Name = "FromShareFilePathLabel";
            this.FromShareFilePathLabel.Size = new System.Drawing.Size(149, 18);
            this.FromShareFilePathLabel.TabIndex = 1;
            this.FromShareFilePathLabel.Text = "FromShareFilePath:";
            // 
            // IsFromShareLabel
            // 
            this.IsFromShareLabel.AutoSize = true;
            this.IsFromShareLabel.Location = new System.Drawing.Point(18, 20);
            this.IsFromShareLabel.Name = "IsFromShareLabel";
            this.IsFromShareLabel.Size = new System.Drawing.Size(102, 18);
            this.IsFromShareLabel.TabIndex = 0;
            this.IsFromShareLabel.Text = "IsFromShare:";
            // 
            // GetPictureTypeLabel
            // 
            this.GetPictureTypeLabel.AutoSize = true;
            this.GetPictureTypeLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.GetPictureTypeLabel.Location = new System.Drawing.Point(20, 543);
            this.GetPictureTypeLabel.Name = "GetPictureTypeLabel";
            this.GetPictureTypeLabel.Size = new System.Drawing.Size(119, 18);
            this.GetPictureTypeLabel.TabIndex = 43;
            this.GetPictureTypeLabel.Text = "GetPictureType:";
            // 
            // OutletIdTextBox
            // 
            this.OutletIdTextBox.Font = new System.Drawing.Font("Arial", 12F);
            this.OutletIdTextBox.Location = new System.Drawing.Point(213, 480);
            this.OutletIdTextBox.Name = "OutletIdTextBox";
            this.OutletIdTextBox.Size = new System.Drawing.Size(489, 26);
            this.OutletIdTextBox.TabIndex = 42;
            // 
            // OutLetIdLabel
            // 
            this.OutLetIdLabel.AutoSize = true;
            this.OutLetIdLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.OutLetIdLabel.Location = new System.Drawing.Point(23, 488);
            this.OutLetIdLabel.Name = "OutLetIdLabel";
            this.OutLetIdLabel.Size = new System.Drawing.Size(70, 18);
            this.OutLetIdLabel.TabIndex = 41;
            this.OutLetIdLabel.Text = "OutLetId:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.onlineRadioButton);
            this.groupBox1.Controls.Add(this.onSiteRadioButton);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 12F);
            this.groupBox1.Location = new System.Drawing.Point(213, 404);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 58);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // onlineRadioButton
            // 
            this.onlineRadioButton.AutoSize = true;
            this.onlineRadioButton.Location = new System.Drawing.Point(84, 19);
            this.onlineRadioButton.Name = "onlineRadioButton";
            this.onlineRadioButton.Size = new System.Drawing.Size(67, 22);
            this.onlineRadioButton.TabIndex = 1;
            this.onlineRadioButton.TabStop = true;
            this.onlineRadioButton.Text = "online";
            this.onlineRadioButton.UseVisualStyleBackColor = true;
            // 
            // onSiteRadioButton
            // 
            this.onSiteRadioButton.AutoSize = true;
            this.onSiteRadioButton.Location = new System.Drawing.Point(7, 19);
            this.onSiteRadioButton.Name = "onSiteRadioButton";
            this.onSiteRadioButton.Size = new System.Drawing.Size(71, 22);
            this.onSiteRadioButton.TabIndex = 0;
            this.onSiteRadioButton.TabStop = true;
            this.onSiteRadioButton.Text = "onSite";
            this.onSiteRadioButton.UseVisualStyleBackColor = true;
            // 
            // DealPlatformNameLabel
            // 
            this.DealPlatformNameLabel.AutoSize = true;
            this.DealPlatformNameLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.DealPlatformNameLabel.Location = new System.Drawing.Point(20, 420);
            this.DealPlatformNameLabel.Name = "DealPlatformNameLabel";
            this.DealPlatformNameLabel.Size = new System.Drawing.Size(145, 18);
            this.DealPlatformNameLabel.TabIndex = 39;
            this.DealPlatformNameLabel.Text = "DealPlatformName:";
            // 
            // ApiIPGroupBox
            // 
            this.ApiIPGroupBox.Controls.Add(this.AppIDTextBox);
            this.ApiIPGroupBox.Controls.Add(this.ApiIPPathTextBox);
            this.ApiIPGroupBox.Controls.Add(this.AppIDLabel);
            this.ApiIPGroupBox.Controls.Add(this.ApiIPPathLabel);
            this.ApiIPGroupBox.Font = new System.Drawing.Font("Arial", 12F);
            this.ApiIPGroupBox.Location = new System.Drawing.Point(213, 304);
            this.ApiIPGroupBox.Name = "ApiIPGroupBox";
            this.ApiIPGroupBox.Size = new System.Drawing.Size(508, 82);
            this.ApiIPGroupBox.TabIndex = 38;
            this.ApiIPGroupBox.TabStop = false;
            // 
            // AppIDTextBox
            // 
            this.AppIDTextBox.Location = new System.Drawing.Point(108, 46);
            this.AppIDTextBox.Name = "AppIDTextBox";
            this.AppIDTextBox.Size = new System.Drawing.Size(381, 26);
            this.AppIDTextBox.TabIndex = 3;
            // 
            // ApiIPPathTextBox
            // 
            this.ApiIPPathTextBox.Location = new System.Drawing.Point(108, 16);
            this.ApiIPPathTextBox.Name = "ApiIPPathTextBox";
            this.ApiIPPathTextBox.Size = new System.Drawing.Size(381, 26);
            this.ApiIPPathTextBox.TabIndex = 2;
            // 
            // AppIDLabel
            // 
            this.AppIDLabel.AutoSize = true;
            this.AppIDLabel.Location = new System.Drawing.Point(15, 45);
            this.AppIDLabel.Name = "AppIDLabel";
            this.AppIDLabel.Size = new System.Drawing.Size(56, 18);
            this.AppIDLabel.TabIndex = 1;
            this.AppIDLabel.Text = "AppID:";
            // 
            // ApiIPPathLabel
            // 
            this.ApiIPPathLabel.AutoSize = true;
            this.ApiIPPathLabel.Location = new System.Drawing.Point(17, 16);
            this.ApiIPPathLabel.Name = "ApiIPPathLabel";
            this.ApiIPPathLabel.Size = new System.Drawing.Size(90, 18);
            this.ApiIPPathLabel.TabIndex = 0;
            this.ApiIPPathLabel.Text = "Api IP Path:";
            // 
            // ApiIPlabel
            // 
            this.ApiIPlabel.AutoSize = true;
            this.ApiIPlabel.Font = new System.Drawing.Font("Arial", 12F);
            this.ApiIPlabel.Location = new System.Drawing.Point(20, 323);
            this.ApiIPlabel.Name = "ApiIPlabel";
            this.ApiIPlabel.Size = new System.Drawing.Size(54, 18);
            this.ApiIPlabel.TabIndex = 37;
            this.ApiIPlabel.Text = "Api IP:";
            // 
            // TicketPrinterGroupBox
            // 
            this.TicketPrinterGroupBox.Controls.Add(this.TicketPrinterNameTextBox);
            this.TicketPrinterGroupBox.Controls.Add(this.IsPrintTicketFalseRadioButton);
            this.TicketPrinterGroupBox.Controls.Add(this.IsPrintTicketTrueRadioButton);
            this.TicketPrinterGroupBox.Controls.Add(this.TicketPrinterNameLabel);
            this.TicketPrinterGroupBox.Controls.Add(this.IsPrintTicketLabel);
            this.TicketPrinterGroupBox.Font = new System.Drawing.Font("Arial", 12F);
            this.TicketPrinterGroupBox.Location = new System.Drawing.Point(213, 197);
            this.TicketPrinterGroupBox.Name = "TicketPrinterGroupBox";
            this.TicketPrinterGroupBox.Size = new System.Drawing.Size(508, 74);
            this.TicketPrinterGroupBox.TabIndex = 36;
            this.TicketPrinterGroupBox.TabStop = false;
            // 
            // TicketPrinterNameTextBox
            // 
            this.TicketPrinterNameTextBox.Location = new System.Drawing.Point(108, 41);
            this.TicketPrinterNameTextBox.Name = "TicketPrinterNameTextBox";
            this.TicketPrinterNameTextBox.Size = new System.Drawing.Size(381, 26);
            this.TicketPrinterNameTextBox.TabIndex = 39;
            // 
            // IsPrintTicketFalseRadioButton
            // 
            this.IsPrintTicketFalseRadioButton.AutoSize = true;
            this.IsPrintTicketFalseRadioButton.Location = new System.Drawing.Point(232, 13);
            this.IsPrintTicketFalseRadioButton.Name = "IsPrintTicketFalseRadioButton";
            this.IsPrintTicketFalseRadioButton.Size = new System.Drawing.Size(59, 22);
            this.IsPrintTicketFalseRadioButton.TabIndex = 38;
            this.IsPrintTicketFalseRadioButton.TabStop = true;
            this.IsPrintTicketFalseRadioButton.Text = "false";
            this.IsPrintTicketFalseRadioButton.UseVisualStyleBackColor = true;
            // 
            // IsPrintTicketTrueRadioButton
            // 
            this.IsPrintTicketTrueRadioButton.AutoSize = true;
            this.IsPrintTicketTrueRadioButton.Location = new System.Drawing.Point(134, 14);
            this.IsPrintTicketTrueRadioButton.Name = "IsPrintTicketTrueRadioButton";
            this.IsPrintTicketTrueRadioButton.Size = new System.Drawing.Size(52, 22);
            this.IsPrintTicketTrueRadioButton.TabIndex = 37;
            this.IsPrintTicketTrueRadioButton.TabStop = true;
            this.IsPrintTicketTrueRadioButton.Text = "true";
            this.IsPrintTicketTrueRadioButton.UseVisualStyleBackColor = true;
            // 
            // TicketPrinterNameLabel
            // 
            this.TicketPrinterNameLabel.AutoSize = true;
            this.TicketPrinterNameLabel.Location = new System.Drawing.Point(15, 46);
            this.TicketPrinterNameLabel.Name = "TicketPrinterNameLabel";
            this.TicketPrinterNameLabel.Size = new System.Drawing.Size(54, 18);
            this.TicketPrinterNameLabel.TabIndex = 36;
            this.TicketPrinterNameLabel.Text = "Name:";
            // 
            // IsPrintTicketLabel
            // 
            this.IsPrintTicketLabel.AutoSize = true;
            this.IsPrintTicketLabel.Location = new System.Drawing.Point(15, 16);
            this.IsPrintTicketLabel.Name = "IsPrintTicketLabel";
            this.IsPrintTicketLabel.Size = new System.Drawing.Size(96, 18);
            this.IsPrintTicketLabel.TabIndex = 35;
            this.IsPrintTicketLabel.Text = "IsPrintTicket:";
            // 
            // TicketPrintLabel
            // 
            this.TicketPrintLabel.AutoSize = true;
            this.TicketPrintLabel.Font = new System.Drawing.Font("Arial", 12F);
            this.TicketPrintLabel.Location = new System.Drawing.Point(20, 210);
            this.TicketPrintLabel.Name = "TicketPrintLabel";
            this.TicketPrintLabel.Size = new System.Drawing.Size(99, 18);
            this.TicketPrintLabel.TabIndex = 34;
            this.TicketPrintLabel.Text = "TicketPrinter:";
            // 
            // IsGetOrderAutoGroupBox
            // 
            this.IsGetOrderAutoGroupBox.Controls.Add(this.IsGetOrderAutoTrueButton);
            this.IsGetOrderAutoGroupBox.Controls.Add(this.IsGetOrderAutoFalseButton);
            this.IsGetOrderAutoGroupBox.Font = new System.Drawing.Font("Arial", 12F);
            this.IsGetOrderAutoGroupBox.Location = new System.Drawing.Point(401, 132);
            this.IsGetOrderAutoGroupBox.Name = "IsGetOrderAutoGroupBox";
            this.IsGetOrderAutoGroupBox.Size = new System.Drawing.Size(133, 47);
            this.IsGetOrderAutoGroupBox.TabIndex = 30;
            this.IsGetOrderAutoGroupBox.TabStop = false;
            this.IsGetOrderAutoGroupBox.Visible = false;
            // 
            // IsGetOrderAutoTrueButton
            // 
            this.IsGetOrderAutoTrueButton.AutoSize = true;
            this.IsGetOrderAutoTrueButton.Location = new System.Drawing.Point(7, 18);
            this.IsGetOrderAutoTrueButton.Name = "IsGetOrderAutoTrueButton";
            this.IsGetOrderAutoTrueButton.Size = new System.Drawing.Size(52, 22);
            this.IsGetOrderAutoTrueButton.TabIndex = 28;
            this.IsGetOrderAutoTrueButton.TabStop = true;
            this.IsGetOrderAutoTrueButton.Text = "true";
            this.IsGetOrderAutoTrueButton.UseVisualStyleBackColor = true;
            // 
            // IsGetOrderAutoFalseButton
            // 
            this.IsGetOrderAutoFalseButton.AutoSize = true;
            this.IsGetOrderAutoFalseButton.Location = new System.Drawing.Point(69, 17);
            this.IsGetOrderAutoFalseButton.Name = "IsGetOrderAutoFalseButton";
            this.IsGetOrderAutoFalseButton.Size = new System.Drawing.Size(59, 22);
            this.IsGetOrderAutoFalseButton.TabIndex = 29;
            this.IsGetOrderAutoFalseButton.TabStop = true;
            this.IsGetOrderAutoFalseButton.Text = "false";
            this.IsGetOrderAutoFalseButton.UseVisualStyleBackColor = true;
            // 
            // IsGetOrderAutolabl
            // 
            this.IsGetOrderAutolabl.AutoSize = true;
            this.IsGetOrderAutolabl.Font = new System.Drawing.Font("Arial", 12F);
            this.IsGetOrderAutolabl.Location = new System.Drawing.Point(19, 152);
            this.IsGetOrderAutolabl.Name = "IsGetOrderAutolabl";
            this.IsGetOrderAutolabl.Size = new System.Drawing.Size(196, 18);
            this.IsGetOrderAutolabl.TabIndex = 25;
            this.IsGetOrderAutolabl.Text = "GetOrderAutoIntervals(ms):";
            // 
            // defaultTabLabel
            // 
            this.defaultTabLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultTabLabel.Location = new System.Drawing.Point(20, 12);
            this.defaultTabLabel.Name = "defaultTabLabel";
            this.defaultTabLabel.Size = new System.Drawing.Size(106, 25);
            this.defaultTabLabel.TabIndex = 21;
            this.defaultTabLabel.Text = "Default Tab:";
            this.defaultTabLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // defaultTabComboBox
            // 
            this.defaultTabComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultTabComboBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultTabComboBox.FormattingEnabled = true;
            this.defaultTabComboBox.Items.AddRange(new object[] {
            "Orders",
            "Print Jobs",
            "Key in Order"});
            this.defaultTabComboBox.Location = new System.Drawing.Point(159, 11);
            this.defaultTabComboBox.Name = "defaultTabComboBox";
            this.defaultTabComboBox.Size = new System.Drawing.Size(236, 26);
            this.defaultTabComboBox.TabIndex = 20;
            // 
            // chkGeneric
            // 
            this.chkGeneric.AutoSize = true;
            this.chkGeneric.Font = new System.Drawing.Font("Arial", 11F);
            this.chkGeneric.Location = new System.Drawing.Point(521, 79);
            this.chkGeneric.Name = "chkGeneric";
            this.chkGeneric.Size = new System.Drawing.Size(158, 21);
            this.chkGeneric.TabIndex = 19;
            this.chkGeneric.Text = "Use generic printers";
            this.chkGeneric.UseVisualStyleBackColor = true;
            this.chkGeneric.Visible = false;
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAuto.Location = new System.Drawing.Point(23, 67);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(349, 21);
            this.chkAuto.TabIndex = 18;
            this.chkAuto.Text = "Send all new orders to printer directly (Auto Mode)";
            this.chkAuto.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(924, 812);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.tbarTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.GetPictureTypeGroupBox.ResumeLayout(false);
            this.GetPictureTypeGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ApiIPGroupBox.ResumeLayout(false);
            this.ApiIPGroupBox.PerformLayout();
            this.TicketPrinterGroupBox.ResumeLayout(false);
            this.TicketPrinterGroupBox.PerformLayout();
            this.IsGetOrderAutoGroupBox.ResumeLayout(false);
            this.IsGetOrderAutoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox rotateSequenceCheckBox;
        private System.Windows.Forms.TextBox fontSizeTextBox;
        private System.Windows.Forms.CheckBox showCollectedCheckBox;
        private AirComponent.ucTitleBar tbarTitle;
        private AirComponent.ucButton btnCancel;
        private AirComponent.ucButton btnOK;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.CheckBox chkGeneric;
        private System.Windows.Forms.Label defaultTabLabel;
        private System.Windows.Forms.ComboBox defaultTabComboBox;
        private System.Windows.Forms.FolderBrowserDialog downloadImageFolderBrowserDialog;
        private System.Windows.Forms.Label IsGetOrderAutolabl;
        private System.Windows.Forms.GroupBox IsGetOrderAutoGroupBox;
        private System.Windows.Forms.RadioButton IsGetOrderAutoTrueButton;
        private System.Windows.Forms.RadioButton IsGetOrderAutoFalseButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton onlineRadioButton;
        private System.Windows.Forms.RadioButton onSiteRadioButton;
        private System.Windows.Forms.Label DealPlatformNameLabel;
        private System.Windows.Forms.GroupBox ApiIPGroupBox;
        private System.Windows.Forms.TextBox AppIDTextBox;
        private System.Windows.Forms.TextBox ApiIPPathTextBox;
        private System.Windows.Forms.Label AppIDLabel;
        private System.Windows.Forms.Label ApiIPPathLabel;
        private System.Windows.Forms.Label ApiIPlabel;
        private System.Windows.Forms.GroupBox TicketPrinterGroupBox;
        private System.Windows.Forms.TextBox TicketPrinterNameTextBox;
        private System.Windows.Forms.RadioButton IsPrintTicketFalseRadioButton;
        private System.Windows.Forms.RadioButton IsPrintTicketTrueRadioButton;
        private System.Windows.Forms.Label TicketPrinterNameLabel;
        private System.Windows.Forms.Label IsPrintTicketLabel;
        private System.Windows.Forms.Label TicketPrintLabel;
        private System.Windows.Forms.GroupBox GetPictureTypeGroupBox;
        private System.Windows.Forms.TextBox FromShareFilePathTextBox;
        private System.Windows.Forms.Label FromShareFilePathLabel;
        private System.Windows.Forms.Label IsFromShareLabel;
        private System.Windows.Forms.Label GetPictureTypeLabel;
        private System.Windows.Forms.TextBox OutletIdTextBox;
        private System.Windows.Forms.Label OutLetIdLabel;
        private System.Windows.Forms.RadioButton IsFromShareFalseRadioButton;
        private System.Windows.Forms.RadioButton IsFromShareTrueRadioButton;
        private System.Windows.Forms.TextBox GetOrderAutoIntervalsTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox productNameTextBox;
        private AirComponent.ucButton selectUcButton;
        private System.Windows.Forms.TextBox downloadImagePathTextBox;
        private System.Windows.Forms.Label label1;
    }
}
