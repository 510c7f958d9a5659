/*
 * Builds a small dialog that shows a block of log text in an editable, scrolling text box with OK
 * and Cancel buttons. The caller reads the box back through the public field after the dialog
 * closes, so any edits made there are visible to the caller.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Print.Manager.UI
{
    /// <summary>
    /// Shows a log in an editable box; OK closes with DialogResult.OK, Cancel without.
    /// </summary>
    public class ErrorLogForm : Form
    {
        /// <summary>
        /// Public so a caller can read the possibly edited text after ShowDialog returns. The
        /// anchors set below let the box grow with the window while the buttons stay at the
        /// bottom-right corner.
        /// </summary>
        public TextBox errorLogTextBox = new TextBox();

        public ErrorLogForm(string errorLog)
        {
            this.Text = "Error Log";
            this.ClientSize = new Size(640, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.errorLogTextBox.Multiline = true;
            this.errorLogTextBox.ScrollBars = ScrollBars.Both;
            this.errorLogTextBox.WordWrap = false;
            this.errorLogTextBox.Location = new Point(8, 8);
            this.errorLogTextBox.Size = new Size(624, 366);
            this.errorLogTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.errorLogTextBox.Text = errorLog;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(464, 384), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(552, 384), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.Controls.AddRange(new Control[] { this.errorLogTextBox, ok, cancel });
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }
    }
}
