/*
 * Shows a preferences dialog for a MainForm.FormConfiguration. It copies the configuration into
 * the controls and lets the user edit them. On OK it writes back only the fields that differ and
 * raises OnFormConfigChanged once if any did. Show(config) swaps in the configuration and reloads
 * the controls before displaying, so edits left over from an earlier Cancel are discarded. OK and
 * Cancel both hide the form instead of closing it, so one instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Print.Manager.UI
{
    public partial class OptionForm : Form
    {
        /// <summary>
        /// Holds the configuration being edited; the constructor sets a fresh default and Show
        /// replaces it, and OK writes the edited values into it before passing it to
        /// OnFormConfigChanged.
        /// </summary>
        private MainForm.FormConfiguration formConfig;

        /// <summary>
        /// Raised only from btnOK_OnClick, and only when at least one field differed from the
        /// control values.
        /// </summary>
        public event MainForm.FormConfigChangedDelegate OnFormConfigChanged;

        /// <summary>
        /// Loads a default configuration so every control has a value even before Show is called;
        /// TopMost keeps the dialog above other windows.
        /// </summary>
        public OptionForm()
        {
            InitializeComponent();
            this.formConfig = new MainForm.FormConfiguration();
            SetupControls();
            TopMost = true;
        }

        /// <summary>
        /// Adds an overload next to the inherited parameterless Show; the config must be assigned
        /// before SetupControls so the controls reflect it rather than the previous configuration.
        /// </summary>
        public void Show(MainForm.FormConfiguration formConfig)
        {
            this.formConfig = formConfig;
            SetupControls();
            base.Show();
        }
        /// <summary>
        /// 将当前配置加载到控件
        /// </summary>
        private void SetupControls()
        {
            chkAuto.Checked = formConfig.IsAutoMode;
            this.rotateSequenceCheckBox.Checked = formConfig.IsRotateSequence;
            this.fontSizeTextBox.Text = formConfig.FontSize.ToString();
            this.showCollectedCheckBox.Checked = formConfig.ShowCollectedOrders;
            this.chkGeneric.Checked = formConfig.UseGenericPrinter;
            // Only selects an entry when DefaultTab matches one of "Orders", "Print Jobs" or "Key
            // in Order" exactly.
            this.defaultTabComboBox.SelectedItem = formConfig.DefaultTab;
            this.IsPrintTicketTrueRadioButton.Checked = formConfig.IsPrintTicket;
            // Each boolean drives a pair of radio buttons set to opposite values, so exactly one
            // of the pair is checked.
            this.IsPrintTicketFalseRadioButton.Checked = !formConfig.IsPrintTicket;
            this.TicketPrinterNameTextBox.Text = formConfig.TicketPrinterName;
            this.ApiIPPathTextBox.Text = formConfig.ApiIPPath;
            this.AppIDTextBox.Text = formConfig.AppID;
            this.productNameTextBox.Text = formConfig.ProductName;
            // Only the exact string "onSite" selects the on-site button; any other value,
            // including null or a different case, shows as online.
            if (formConfig.DealPlatformName == "onSite")
            {
                this.onSiteRadioButton.Checked = true;
                this.onlineRadioButton.Checked = false;
            }
            else
            {
                this.onSiteRadioButton.Checked = false;
                this.onlineRadioButton.Checked = true;
            }
            this.OutletIdTextBox.Text = formConfig.OutletId;
            this.IsFromShareTrueRadioButton.Checked = formConfig.IsFromShare;
            this.IsFromShareFalseRadioButton.Checked = !formConfig.IsFromShare;
            this.IsGetOrderAutoTrueButton.Checked = formConfig.IsGetOrderAutoMode;
            this.IsGetOrderAutoFalseButton.Checked = !formConfig.IsGetOrderAutoMode;
            this.FromShareFilePathTextBox.Text = formConfig.FromShareFilePath;
            this.GetOrderAutoIntervalsTextBox.Text = formConfig.GetOrderAutoIntervals;
            // The box is read-only, so this path can change only through selectUcButton_OnClick.
            this.downloadImagePathTextBox.Text = formConfig.DownloadDirectroy;
        }
        /// <summary>
        /// 根据控件的值更新配置并保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_OnClick(object sender, EventArgs e)
        {
            // The font-size box is hidden, but it is still parsed with the current culture, so a
            // value such as "12" passes while "abc" stops here and saves nothing.
            float fontSize;
            if (!float.TryParse(fontSizeTextBox.Text, out fontSize))
            {
                MessageBox.Show("Font size has to be floating point value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }
            // Rejects "0" or "-1" before any field is touched, so a failed check leaves formConfig
            // unchanged.
            if (fontSize <= 0)
            {
                MessageBox.Show("Font size has to be greater than 0.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Set by any of the comparisons below; it controls only whether the event fires.
            bool isUpdated = false;

            if (formConfig.IsAutoMode && !chkAuto.Checked)
            {
                formConfig.IsAutoMode = false;
                isUpdated = true;
            }
            else if (!formConfig.IsAutoMode && chkAuto.Checked)
            {
                formConfig.IsAutoMode = true;
                isUpdated = true;
            }
            if (formConfig.IsRotateSequence != rotateSequenceCheckBox.Checked)
            {
                formConfig.IsRotateSequence = rotateSequenceCheckBox.Checked;
                isUpdated = true;
            }
            // Compares floats exactly: stored 12 with text "12" parses to 12 and counts as no
            // change.
            if (formConfig.FontSize != fontSize)
            {
                formConfig.FontSize = fontSize;
                isUpdated = true;
            }
            if (formConfig.ShowCollectedOrders != showCollectedCheckBox.Checked)
            {
                formConfig.ShowCollectedOrders = showCollectedCheckBox.Checked;
                isUpdated = true;
            }
            if (formConfig.UseGenericPrinter != chkGeneric.Checked)
            {
                formConfig.UseGenericPrinter = chkGeneric.Checked;
                isUpdated = true;
            }
            if (formConfig.DefaultTab != this.defaultTabComboBox.SelectedItem.ToString())
            {
                formConfig.DefaultTab = this.defaultTabComboBox.SelectedItem.ToString();
                isUpdated = true;
            }
            if (formConfig.GetOrderAutoIntervals != this.GetOrderAutoIntervalsTextBox.Text)
            {
                formConfig.GetOrderAutoIntervals = this.GetOrderAutoIntervalsTextBox.Text;
                isUpdated = true;
            }
            if (this.productNameTextBox.Text != formConfig.ProductName)
            {
                formConfig.ProductName = this.productNameTextBox.Text;
                isUpdated = true;
            }
            // Only the true button is read; the false button is implied because the two share a
            // group box.
            if (formConfig.IsGetOrderAutoMode && !this.IsGetOrderAutoTrueButton.Checked)
            {
                formConfig.IsGetOrderAutoMode = false;
                isUpdated = true;
            }
            else if (!formConfig.IsGetOrderAutoMode && this.IsGetOrderAutoTrueButton.Checked)
            {
                formConfig.IsGetOrderAutoMode = true;
                isUpdated = true;
            }
            if (formConfig.IsPrintTicket && !this.IsPrintTicketTrueRadioButton.Checked)
            {
                formConfig.IsPrintTicket = false;
                isUpdated = true;
            }
            else if (!formConfig.IsPrintTicket && this.IsPrintTicketTrueRadioButton.Checked)
            {
                formConfig.IsPrintTicket = true;
                isUpdated = true;
            }
            if (formConfig.TicketPrinterName != this.TicketPrinterNameTextBox.Text)
            {
                formConfig.TicketPrinterName = this.TicketPrinterNameTextBox.Text;
                isUpdated = true;
            }
            if (formConfig.ApiIPPath != this.ApiIPPathTextBox.Text)
            {
                formConfig.ApiIPPath = this.ApiIPPathTextBox.Text;
                isUpdated = true;
            }
            if (formConfig.AppID != this.AppIDTextBox.Text)
            {
                formConfig.AppID = this.AppIDTextBox.Text;
                isUpdated = true;
            }
            // Writes back only "online" or "onSite". A stored value of "x" with online checked
            // fails both tests and stays "x".
            if (formConfig.DealPlatformName == "onSite" && !this.onSiteRadioButton.Checked)
            {
                formConfig.DealPlatformName = "online";
                isUpdated = true;
            }
            else if (formConfig.DealPlatformName != "onSite" && this.onSiteRadioButton.Checked)
            {
                formConfig.DealPlatformName = "onSite";
                isUpdated = true;
            }
            if (formConfig.OutletId != this.OutletIdTextBox.Text)
            {
                formConfig.OutletId = this.OutletIdTextBox.Text;
                isUpdated = true;
            }
            if (formConfig.IsFromShare && !this.IsFromShareTrueRadioButton.Checked)
            {
                formConfig.IsFromShare = false;
                isUpdated = true;
            }
            else if (!formConfig.IsFromShare && this.IsFromShareTrueRadioButton.Checked)
            {
                formConfig.IsFromShare = true;
                isUpdated = true;
            }
            if (formConfig.FromShareFilePath != this.FromShareFilePathTextBox.Text)
            {
                formConfig.FromShareFilePath = this.FromShareFilePathTextBox.Text;
                isUpdated = true;
            }
            if (formConfig.DownloadDirectroy != this.downloadImagePathTextBox.Text)
            {
                formConfig.DownloadDirectroy = this.downloadImagePathTextBox.Text;
                isUpdated = true;
            }
            // Fires once after every field is copied, so subscribers see the complete
            // configuration; the null check skips the call when nothing is subscribed.
            if (isUpdated && OnFormConfigChanged != null) OnFormConfigChanged(formConfig);
            // Saves application settings whether or not anything changed.
            Properties.Settings.Default.Save();
            Hide();
        }

        /// <summary>
        /// Leaves formConfig untouched; edited control values stay until the next Show reloads
        /// them.
        /// </summary>
        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// 下载图片选择文件夹目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectUcButton_OnClick(object sender, EventArgs e)
        {
            // Cancelling the folder dialog keeps the current path.
            if (downloadImageFolderBrowserDialog.ShowDialog() != DialogResult.OK) return;
            this.downloadImagePathTextBox.Text = downloadImageFolderBrowserDialog.SelectedPath;
        }
    }
}
