namespace Print.Manager.UI
{
    partial class frmAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.pnlBody = new System.Windows.Forms.Panel();
            this.btnClose = new AirComponent.ucUIButton();
            this.lblURL = new System.Windows.Forms.LinkLabel();
            this.lblProductVersion = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picComponent = new System.Windows.Forms.PictureBox();
            this.lblURLLabel = new System.Windows.Forms.Label();
            this.lblProductVersionLabel = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.lblURL);
            this.pnlBody.Controls.Add(this.lblProductVersion);
            this.pnlBody.Controls.Add(this.pnlLogo);
            this.pnlBody.Controls.Add(this.lblURLLabel);
            this.pnlBody.Controls.Add(this.lblProductVersionLabel);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(371, 181);
            this.pnlBody.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.Caption = "";
            this.btnClose.DisplayText = false;
            this.btnClose.FontLift = System.Drawing.Color.Black;
            this.btnClose.FontPress = System.Drawing.Color.Black;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(354, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.OnHover = null;
            this.btnClose.OnHoverLeave = null;
            this.btnClose.OnLift = ((System.Drawing.Image)(resources.GetObject("btnClose.OnLift")));
            this.btnClose.OnPress = null;
            this.btnClose.Size = new System.Drawing.Size(14, 16);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 10;
            this.btnClose.OnClick += new System.EventHandler(this.btnClose_OnClick);
            // 
            // lblURL
            // 
            this.lblURL.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblURL.LinkColor = System.Drawing.Color.Blue;
            this.lblURL.Location = new System.Drawing.Point(94, 139);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(234, 20);
            this.lblURL.TabIndex = 9;
            this.lblURL.TabStop = true;
            this.lblURL.Text = "www.caltalix.com";
            this.lblURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblURL.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lblURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblURL_LinkClicked);
            // 
            // lblProductVersion
            // 
            this.lblProductVersion.Location = new System.Drawing.Point(94, 119);
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.Size = new System.Drawing.Size(234, 20);
            this.lblProductVersion.TabIndex = 8;
            this.lblProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLogo
            // 
            this.pnlLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLogo.BackgroundImage")));
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogo.Controls.Add(this.picComponent);
            this.pnlLogo.Location = new System.Drawing.Point(40, 11);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(288, 95);
            this.pnlLogo.TabIndex = 7;
            // 
            // picComponent
            // 
            this.picComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picComponent.BackColor = System.Drawing.Color.Transparent;
            this.picComponent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picComponent.Location = new System.Drawing.Point(227, 72);
            this.picComponent.Name = "picComponent";
            this.picComponent.Size = new System.Drawing.Size(58, 20);
            this.picComponent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picComponent.TabIndex = 2;
            this.picComponent.TabStop = false;
            // 
            // lblURLLabel
            // 
            this.lblURLLabel.Location = new System.Drawing.Point(37, 139);
            this.lblURLLabel.Name = "lblURLLabel";
            this.lblURLLabel.Size = new System.Drawing.Size(51, 20);
            this.lblURLLabel.TabIndex = 5;
            this.lblURLLabel.Text = "URL:";
            this.lblURLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProductVersionLabel
            // 
            this.lblProductVersionLabel.Location = new System.Drawing.Point(37, 119);
            this.lblProductVersionLabel.Name = "lblProductVersionLabel";
            this.lblProductVersionLabel.Size = new System.Drawing.Size(51, 20);
            this.lblProductVersionLabel.TabIndex = 4;
            this.lblProductVersionLabel.Text = "Version:";
            this.lblProductVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(371, 181);
            this.Controls.Add(this.pnlBody);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.pnlBody.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComponent)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblURLLabel;
        private System.Windows.Forms.Label lblProductVersionLabel;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.LinkLabel lblURL;
        public System.Windows.Forms.Label lblProductVersion;
        public System.Windows.Forms.PictureBox picComponent;
        private AirComponent.ucUIButton btnClose;
    }
}
