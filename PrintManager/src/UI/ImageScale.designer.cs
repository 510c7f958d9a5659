namespace Print.Manager.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class ImageScale
    {
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Panel PhotoPanel;
        private System.Windows.Forms.PictureBox pictureBoxRightDown;
        private System.Windows.Forms.PictureBox pictureBoxLeftDown;
        private System.Windows.Forms.PictureBox pictureBoxRightUp;
        private System.Windows.Forms.PictureBox pictureBoxLeftUp;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button NarrowButton;
        private System.Windows.Forms.Button EnlargeButton;
        private System.Windows.Forms.Button DownButton;
        private System.Windows.Forms.Button RightButton;
        private System.Windows.Forms.Button LeftButton;
        private System.Windows.Forms.Button UpButton;
        private System.Windows.Forms.Button turnRightButton;
        private System.Windows.Forms.Button turnLeftButton;
        private System.Windows.Forms.TextBox scallTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown PrintCopy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox addTemplateCheckBox;
        private System.Windows.Forms.CheckBox previewCheckBox;
        private System.Windows.Forms.PictureBox foregroundPictureBox;
        private System.Windows.Forms.Panel forePanel;
        private ComboBox sizeComboBox;
        private Label sizeLabel;
        private Label productLabel;
        private TextBox productTextBox;

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.PhotoPanel = new System.Windows.Forms.Panel();
            this.forePanel = new System.Windows.Forms.Panel();
            this.foregroundPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightDown = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeftDown = new System.Windows.Forms.PictureBox();
            this.pictureBoxRightUp = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeftUp = new System.Windows.Forms.PictureBox();
            this.UpButton = new System.Windows.Forms.Button();
            this.LeftButton = new System.Windows.Forms.Button();
            this.RightButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.EnlargeButton = new System.Windows.Forms.Button();
            this.NarrowButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.turnRightButton = new System.Windows.Forms.Button();
            this.turnLeftButton = new System.Windows.Forms.Button();
            this.scallTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PrintCopy = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.addTemplateCheckBox = new System.Windows.Forms.CheckBox();
            this.previewCheckBox = new System.Windows.Forms.CheckBox();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.productLabel = new System.Windows.Forms.Label();
            this.productTextBox = new System.Windows.Forms.TextBox();
            this.PhotoPanel.SuspendLayout();
            this.forePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.foregroundPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(26, 27);
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(212, 828);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // PhotoPanel
            // 
            this.PhotoPanel.BackColor = System.Drawing.Color.White;
            this.PhotoPanel.Controls.Add(this.forePanel);
            this.PhotoPanel.Controls.Add(this.pictureBoxRightDown);
            this.PhotoPanel.Controls.Add(this.pictureBoxLeftDown);
            this.PhotoPanel.Controls.Add(this.pictureBoxRightUp);
            this.PhotoPanel.Controls.Add(this.pictureBoxLeftUp);
            this.PhotoPanel.Location = new System.Drawing.Point(252, 29);
            this.PhotoPanel.Name = "PhotoPanel";
            this.PhotoPanel.Size = new System.Drawing.Size(960, 780);
            this.PhotoPanel.TabIndex = 1;
            // 
            // forePanel
            // 
            this.forePanel.Controls.Add(this.foregroundPictureBox);
            this.forePanel.Location = new System.Drawing.Point(-1, 1);
            this.forePanel.Name = "forePanel";
            this.forePanel.Size = new System.Drawing.Size(960, 780);
            this.forePanel.TabIndex = 5;
            // 
            // foregroundPictureBox
            // 
            this.foregroundPictureBox.Location = new System.Drawing.Point(-1, 0);
            this.foregroundPictureBox.Name = "foregroundPictureBox";
            this.foregroundPictureBox.Size = new System.Drawing.Size(960, 780);
            this.foregroundPictureBox.TabIndex = 4;
            this.foregroundPictureBox.TabStop = false;
            // 
            // pictureBoxRightDown
            // 
            this.pictureBoxRightDown.Location = new System.Drawing.Point(526, 412);
            this.pictureBoxRightDown.Name = "pictureBoxRightDown";
            this.pictureBoxRightDown.Size = new System.Drawing.Size(400, 332);
            this.pictureBoxRightDown.TabIndex = 3;
            this.pictureBoxRightDown.TabStop = false;
            // 
            // pictureBoxLeftDown
            // 
            this.pictureBoxLeftDown.Location = new System.Drawing.Point(22, 412);
            this.pictureBoxLeftDown.Name = "pictureBoxLeftDown";
            this.pictureBoxLeftDown.Size = new System.Drawing.Size(400, 332);
            this.pictureBoxLeftDown.TabIndex = 2;
            this.pictureBoxLeftDown.TabStop = false;
            // 
            // pictureBoxRightUp
            // 
            this.pictureBoxRightUp.Location = new System.Drawing.Point(515, 18);
            this.pictureBoxRightUp.Name = "pictureBoxRightUp";
            this.pictureBoxRightUp.Size = new System.Drawing.Size(400, 332);
            this.pictureBoxRightUp.TabIndex = 1;
            this.pictureBoxRightUp.TabStop = false;
            // 
            // pictureBoxLeftUp
            // 
            this.pictureBoxLeftUp.Location = new System.Drawing.Point(22, 18);
            this.pictureBoxLeftUp.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxLeftUp.Name = "pictureBoxLeftUp";
            this.pictureBoxLeftUp.Size = new System.Drawing.Size(400, 332);
            this.pictureBoxLeftUp.TabIndex = 0;
            this.pictureBoxLeftUp.TabStop = false;
            // 
            // UpButton
            // 
            this.UpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.UpButton.Location = new System.Drawing.Point(1393, 29);
            this.UpButton.Name = "UpButton";
            this.UpButton.Size = new System.Drawing.Size(75, 88);
            this.UpButton.TabIndex = 4;
            this.UpButton.UseVisualStyleBackColor = false;
            // 
            // LeftButton
            // 
            this.LeftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LeftButton.Location = new System.Drawing.Point(1295, 120);
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Size = new System.Drawing.Size(75, 88);
            this.LeftButton.TabIndex = 5;
            this.LeftButton.UseVisualStyleBackColor = false;
            // 
            // RightButton
            // 
            this.RightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RightButton.Location = new System.Drawing.Point(1482, 120);
            this.RightButton.Name = "RightButton";
            this.RightButton.Size = new System.Drawing.Size(75, 88);
            this.RightButton.TabIndex = 6;
            this.RightButton.UseVisualStyleBackColor = false;
            // 
            // DownButton
            // 
            this.DownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DownButton.Location = new System.Drawing.Point(1393, 213);
            this.DownButton.Name = "DownButton";
            this.DownButton.Size = new System.Drawing.Size(75, 88);
            this.DownButton.TabIndex = 7;
            this.DownButton.UseVisualStyleBackColor = false;
            // 
            // EnlargeButton
            // 
            this.EnlargeButton.BackColor = System.Drawing.Color.Transparent;
            this.EnlargeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.EnlargeButton.Location = new System.Drawing.Point(1295, 421);
            this.EnlargeButton.Name = "EnlargeButton";
            this.EnlargeButton.Size = new System.Drawing.Size(75, 88);
            this.EnlargeButton.TabIndex = 8;
            this.EnlargeButton.UseVisualStyleBackColor = false;
            // 
            // NarrowButton
            // 
            this.NarrowButton.BackColor = System.Drawing.Color.Transparent;
            this.NarrowButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.NarrowButton.Location = new System.Drawing.Point(1482, 423);
            this.NarrowButton.Name = "NarrowButton";
            this.NarrowButton.Size = new System.Drawing.Size(75, 88);
            this.NarrowButton.TabIndex = 9;
            this.NarrowButton.UseVisualStyleBackColor = false;
            // 
            // PrintButton
            // 
            this.PrintButton.BackColor = System.Drawing.Color.Transparent;
            this.PrintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PrintButton.Location = new System.Drawing.Point(1482, 768);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 88);
            this.PrintButton.TabIndex = 10;
            this.PrintButton.UseVisualStyleBackColor = false;
            // 
            // turnRightButton
            // 
            this.turnRightButton.BackColor = System.Drawing.Color.Transparent;
            this.turnRightButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.turnRightButton.Location = new System.Drawing.Point(1482, 325);
            this.turnRightButton.Name = "turnRightButton";
            this.turnRightButton.Size = new System.Drawing.Size(75, 88);
            this.turnRightButton.TabIndex = 12;
            this.turnRightButton.UseVisualStyleBackColor = false;
            // 
            // turnLeftButton
            // 
            this.turnLeftButton.BackColor = System.Drawing.Color.Transparent;
            this.turnLeftButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.turnLeftButton.Location = new System.Drawing.Point(1295, 325);
            this.turnLeftButton.Name = "turnLeftButton";
            this.turnLeftButton.Size = new System.Drawing.Size(75, 88);
            this.turnLeftButton.TabIndex = 11;
            this.turnLeftButton.UseVisualStyleBackColor = false;
            // 
            // scallTextBox
            // 
            this.scallTextBox.Location = new System.Drawing.Point(1420, 590);
            this.scallTextBox.Name = "scallTextBox";
            this.scallTextBox.Size = new System.Drawing.Size(137, 20);
            this.scallTextBox.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1293, 600);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Zoom Sensitivity :";
            // 
            // PrintCopy
            // 
            this.PrintCopy.Location = new System.Drawing.Point(1420, 717);
            this.PrintCopy.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.PrintCopy.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.PrintCopy.Name = "PrintCopy";
            this.PrintCopy.Size = new System.Drawing.Size(137, 20);
            this.PrintCopy.TabIndex = 15;
            this.PrintCopy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PrintCopy.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1293, 723);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Print Copies :";
            // 
            // addTemplateCheckBox
            // 
            this.addTemplateCheckBox.AutoSize = true;
            this.addTemplateCheckBox.Location = new System.Drawing.Point(1295, 782);
            this.addTemplateCheckBox.Name = "addTemplateCheckBox";
            this.addTemplateCheckBox.Size = new System.Drawing.Size(92, 17);
            this.addTemplateCheckBox.TabIndex = 17;
            this.addTemplateCheckBox.Text = "Add Template";
            this.addTemplateCheckBox.UseVisualStyleBackColor = true;
            this.addTemplateCheckBox.CheckStateChanged += new System.EventHandler(this.addTemplateCheckBox_CheckStateChanged);
            // 
            // previewCheckBox
            // 
            this.previewCheckBox.AutoSize = true;
            this.previewCheckBox.Location = new System.Drawing.Point(1295, 839);
            this.previewCheckBox.Name = "previewCheckBox";
            this.previewCheckBox.Size = new System.Drawing.Size(64, 17);
            this.previewCheckBox.TabIndex = 18;
            this.previewCheckBox.Text = "Preview";
            this.previewCheckBox.UseVisualStyleBackColor = true;
            this.previewCheckBox.CheckStateChanged += new System.EventHandler(this.previewCheckBox_CheckStateChanged);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Location = new System.Drawing.Point(1420, 629);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(137, 21);
            this.sizeComboBox.TabIndex = 19;
            this.sizeComboBox.SelectedIndexChanged += new System.EventHandler(this.sizeComboBox_SelectedIndexChanged);
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(1294, 635);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(57, 13);
            this.sizeLabel.TabIndex = 21;
            this.sizeLabel.Text = "Size Type:";
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new System.Drawing.Point(1292, 681);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(74, 13);
            this.productLabel.TabIndex = 22;
            this.productLabel.Text = "Product Type:";
            // 
            // productTextBox
            // 
            this.productTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Document;
            this.productTextBox.Location = new System.Drawing.Point(1420, 675);
            this.productTextBox.Name = "productTextBox";
            this.productTextBox.ReadOnly = true;
            this.productTextBox.Size = new System.Drawing.Size(137, 20);
            this.productTextBox.TabIndex = 23;
            // 
            // ImageScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1583, 901);
            this.Controls.Add(this.productTextBox);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.previewCheckBox);
            this.Controls.Add(this.addTemplateCheckBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PrintCopy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.scallTextBox);
            this.Controls.Add(this.turnRightButton);
            this.Controls.Add(this.turnLeftButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.PhotoPanel);
            this.Controls.Add(this.NarrowButton);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.EnlargeButton);
            this.Controls.Add(this.DownButton);
            this.Controls.Add(this.UpButton);
            this.Controls.Add(this.RightButton);
            this.Controls.Add(this.LeftButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ImageScale";
            this.Text = "Keychain";
            this.Load += new System.EventHandler(this.ImageScale_Load);
            this.PhotoPanel.ResumeLayout(false);
            this.forePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.foregroundPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeftUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintCopy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
