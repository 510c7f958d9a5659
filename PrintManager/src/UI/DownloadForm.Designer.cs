namespace Print.Manager.UI
{
    partial class DownloadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.downloadTitle = new AirComponent.ucTitleBar();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.progressNumberLabel = new System.Windows.Forms.Label();
            this.allImageLabel = new System.Windows.Forms.Label();
            this.downloadCorrectlyLabel = new System.Windows.Forms.Label();
            this.progressLabel = new System.Windows.Forms.Label();
            this.btnClose = new AirComponent.ucButton();
            this.redownloaducButton = new AirComponent.ucButton();
            this.allImageCountLabel = new System.Windows.Forms.Label();
            this.downloadCorrectlyCountLabel = new System.Windows.Forms.Label();
            this.downloadImageBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.downloadErrorCountLabel = new System.Windows.Forms.Label();
            this.downloadErrorLabel = new System.Windows.Forms.Label();
            this.downloadingCountLabel = new System.Windows.Forms.Label();
            this.downloadingLabel = new System.Windows.Forms.Label();
            this.downloadStatusListView = new System.Windows.Forms.ListView();
            this.orderIDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.correctCountColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.errorCountColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // downloadTitle
            // 
            this.downloadTitle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.downloadTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("downloadTitle.BackgroundImage")));
            this.downloadTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.downloadTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.downloadTitle.Component = ((System.Drawing.Image)(resources.GetObject("downloadTitle.Component")));
            this.downloadTitle.DisplayClose = true;
            this.downloadTitle.DisplayLogo = false;
            this.downloadTitle.DisplayMaximize = false;
            this.downloadTitle.DisplayMinimize = false;
            this.downloadTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.downloadTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadTitle.Location = new System.Drawing.Point(0, 0);
            this.downloadTitle.MouseDownLocation = new System.Drawing.Point(0, 0);
            this.downloadTitle.Name = "downloadTitle";
            this.downloadTitle.Size = new System.Drawing.Size(804, 32);
            this.downloadTitle.TabIndex = 1;
            this.downloadTitle.Title = "Download Image";
            this.downloadTitle.OnClose += new System.EventHandler(this.downloadTitle_OnClose);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(9, 193);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(376, 89);
            this.downloadProgressBar.TabIndex = 2;
            // 
            // progressNumberLabel
            // 
            this.progressNumberLabel.AutoSize = true;
            this.progressNumberLabel.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressNumberLabel.Location = new System.Drawing.Point(291, 142);
            this.progressNumberLabel.Name = "progressNumberLabel";
            this.progressNumberLabel.Size = new System.Drawing.Size(70, 48);
            this.progressNumberLabel.TabIndex = 3;
            this.progressNumberLabel.Text = "0%";
            // 
            // allImageLabel
            // 
            this.allImageLabel.AutoSize = true;
            this.allImageLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.allImageLabel.Location = new System.Drawing.Point(13, 45);
            this.allImageLabel.Name = "allImageLabel";
            this.allImageLabel.Size = new System.Drawing.Size(214, 21);
            this.allImageLabel.TabIndex = 4;
            this.allImageLabel.Text = "All Image Count :";
            // 
            // downloadCorrectlyLabel
            // 
            this.downloadCorrectlyLabel.AutoSize = true;
            this.downloadCorrectlyLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadCorrectlyLabel.Location = new System.Drawing.Point(408, 46);
            this.downloadCorrectlyLabel.Name = "downloadCorrectlyLabel";
            this.downloadCorrectlyLabel.Size = new System.Drawing.Size(322, 21);
            this.downloadCorrectlyLabel.TabIndex = 5;
            this.downloadCorrectlyLabel.Text = "Download Correctly Count :";
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.progressLabel.Location = new System.Drawing.Point(12, 141);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(270, 48);
            this.progressLabel.TabIndex = 6;
            this.progressLabel.Text = "Progress :";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.Caption = "Close";
            this.btnClose.Location = new System.Drawing.Point(686, 299);
            this.btnClose.Name = "btnClose";
            this.btnClose.OnLift = ((System.Drawing.Image)(resources.GetObject("btnClose.OnLift")));
            this.btnClose.OnPress = ((System.Drawing.Image)(resources.GetObject("btnClose.OnPress")));
            this.btnClose.Size = new System.Drawing.Size(95, 27);
            this.btnClose.TabIndex = 14;
            this.btnClose.OnClick += new System.EventHandler(this.btnClose_OnClick);
            // 
            // redownloaducButton
            // 
            this.redownloaducButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.redownloaducButton.BackColor = System.Drawing.Color.Transparent;
            this.redownloaducButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.redownloaducButton.Caption = "Redownload";
            this.redownloaducButton.Location = new System.Drawing.Point(560, 299);
            this.redownloaducButton.Name = "redownloaducButton";
            this.redownloaducButton.OnLift = ((System.Drawing.Image)(resources.GetObject("redownloaducButton.OnLift")));
            this.redownloaducButton.OnPress = ((System.Drawing.Image)(resources.GetObject("redownloaducButton.OnPress")));
            this.redownloaducButton.Size = new System.Drawing.Size(95, 27);
            this.redownloaducButton.TabIndex = 15;
            this.redownloaducButton.OnClick += new System.EventHandler(this.redownloaducButton_OnClick);
            // 
            // allImageCountLabel
            // 
            this.allImageCountLabel.AutoSize = true;
            this.allImageCountLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.allImageCountLabel.Location = new System.Drawing.Point(260, 46);
            this.allImageCountLabel.Name = "allImageCountLabel";
            this.allImageCountLabel.Size = new System.Drawing.Size(22, 21);
            this.allImageCountLabel.TabIndex = 16;
            this.allImageCountLabel.Text = "0";
            // 
            // downloadCorrectlyCountLabel
            // 
            this.downloadCorrectlyCountLabel.AutoSize = true;
            this.downloadCorrectlyCountLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadCorrectlyCountLabel.Location = new System.Drawing.Point(736, 46);
            this.downloadCorrectlyCountLabel.Name = "downloadCorrectlyCountLabel";
            this.downloadCorrectlyCountLabel.Size = new System.Drawing.Size(22, 21);
            this.downloadCorrectlyCountLabel.TabIndex = 17;
            this.downloadCorrectlyCountLabel.Text = "0";
            // 
            // downloadImageBackgroundWorker
            // 
            this.downloadImageBackgroundWorker.WorkerReportsProgress = true;
            this.downloadImageBackgroundWorker.WorkerSupportsCancellation = true;
            this.downloadImageBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downloadImageBackgroundWorker_DoWork);
            this.downloadImageBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downloadImageBackgroundWorker_ProgressChanged);
            this.downloadImageBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downloadImageBackgroundWorker_RunWorkerCompleted);
            // 
            // downloadErrorCountLabel
            // 
            this.downloadErrorCountLabel.AutoSize = true;
            this.downloadErrorCountLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadErrorCountLabel.Location = new System.Drawing.Point(736, 92);
            this.downloadErrorCountLabel.Name = "downloadErrorCountLabel";
            this.downloadErrorCountLabel.Size = new System.Drawing.Size(22, 21);
            this.downloadErrorCountLabel.TabIndex = 19;
            this.downloadErrorCountLabel.Text = "0";
            // 
            // downloadErrorLabel
            // 
            this.downloadErrorLabel.AutoSize = true;
            this.downloadErrorLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadErrorLabel.Location = new System.Drawing.Point(409, 92);
            this.downloadErrorLabel.Name = "downloadErrorLabel";
            this.downloadErrorLabel.Size = new System.Drawing.Size(274, 21);
            this.downloadErrorLabel.TabIndex = 18;
            this.downloadErrorLabel.Text = "Download Error Count :";
            // 
            // downloadingCountLabel
            // 
            this.downloadingCountLabel.AutoSize = true;
            this.downloadingCountLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadingCountLabel.Location = new System.Drawing.Point(260, 92);
            this.downloadingCountLabel.Name = "downloadingCountLabel";
            this.downloadingCountLabel.Size = new System.Drawing.Size(22, 21);
            this.downloadingCountLabel.TabIndex = 21;
            this.downloadingCountLabel.Text = "0";
            // 
            // downloadingLabel
            // 
            this.downloadingLabel.AutoSize = true;
            this.downloadingLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadingLabel.Location = new System.Drawing.Point(13, 92);
            this.downloadingLabel.Name = "downloadingLabel";
            this.downloadingLabel.Size = new System.Drawing.Size(250, 21);
            this.downloadingLabel.TabIndex = 20;
            this.downloadingLabel.Text = "Downloading Count  :";
            // 
            // downloadStatusListView
            // 
            this.downloadStatusListView.BackColor = System.Drawing.SystemColors.Info;
            this.downloadStatusListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.downloadStatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.orderIDColumnHeader,
            this.correctCountColumnHeader,
            this.errorCountColumnHeader});
            this.downloadStatusListView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downloadStatusListView.GridLines = true;
            this.downloadStatusListView.Location = new System.Drawing.Point(411, 141);
            this.downloadStatusListView.Name = "downloadStatusListView";
            this.downloadStatusListView.Size = new System.Drawing.Size(380, 140);
            this.downloadStatusListView.TabIndex = 22;
            this.downloadStatusListView.UseCompatibleStateImageBehavior = false;
            this.downloadStatusListView.View = System.Windows.Forms.View.Details;
            // 
            // orderIDColumnHeader
            // 
            this.orderIDColumnHeader.Text = "Order ID";
            this.orderIDColumnHeader.Width = 160;
            // 
            // correctCountColumnHeader
            // 
            this.correctCountColumnHeader.Text = "Correct Count";
            this.correctCountColumnHeader.Width = 120;
            // 
            // errorCountColumnHeader
            // 
            this.errorCountColumnHeader.Text = "Error Count";
            this.errorCountColumnHeader.Width = 100;
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(804, 349);
            this.Controls.Add(this.downloadStatusListView);
            this.Controls.Add(this.downloadingCountLabel);
            this.Controls.Add(this.downloadingLabel);
            this.Controls.Add(this.downloadErrorCountLabel);
            this.Controls.Add(this.downloadErrorLabel);
            this.Controls.Add(this.downloadCorrectlyCountLabel);
            this.Controls.Add(this.allImageCountLabel);
            this.Controls.Add(this.redownloaducButton);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.downloadCorrectlyLabel);
            this.Controls.Add(this.allImageLabel);
            this.Controls.Add(this.progressNumberLabel);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.downloadTitle);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadForm";
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DownloadForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AirComponent.ucTitleBar downloadTitle;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Label progressNumberLabel;
        private System.Windows.Forms.Label allImageLabel;
        private System.Windows.Forms.Label downloadCorrectlyLabel;
        private System.Windows.Forms.Label progressLabel;
        private AirComponent.ucButton btnClose;
        private AirComponent.ucButton redownloaducButton;
        private System.Windows.Forms.Label allImageCountLabel;
        private System.Windows.Forms.Label downloadCorrectlyCountLabel;
        private System.ComponentModel.BackgroundWorker downloadImageBackgroundWorker;
        private System.Windows.Forms.Label downloadErrorCountLabel;
        private System.Windows.Forms.Label downloadErrorLabel;
        private System.Windows.Forms.Label downloadingCountLabel;
        private System.Windows.Forms.Label downloadingLabel;
        private System.Windows.Forms.ListView downloadStatusListView;
        private System.Windows.Forms.ColumnHeader orderIDColumnHeader;
        private System.Windows.Forms.ColumnHeader correctCountColumnHeader;
        private System.Windows.Forms.ColumnHeader errorCountColumnHeader;
    }
}
