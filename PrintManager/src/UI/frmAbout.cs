/*
 * Shows an About dialog whose close button ends the modal dialog with OK and whose link label
 * opens its own text through the shell.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Print.Manager.UI
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void btnClose_OnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void lblURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(lblURL.Text);
        }
    }
}
