/*
 * Draws a fixed 160 by 80 bordered panel with three white text lines and shows its state by
 * background colour: SeaGreen for Ready and Firebrick for Error.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Print.Manager.UI
{
    /// <summary>
    /// One printer's panel in MainForm's printer strip: its name, label and status, coloured by
    /// its state. Its Tag holds the printer's device name, by which RemovePrinter finds it.
    /// </summary>
    public class ucPrinterDetail : UserControl
    {
        public enum PrintState
        {
            Ready,
            Error
        }

        private readonly Label nameLabel = new Label();
        private readonly Label labelLabel = new Label();
        private readonly Label statusLabel = new Label();
        private CGenericPrinter printerClass;
        private PrintState currentState;

        public ucPrinterDetail()
        {
            this.Size = new Size(160, 80);
            this.Margin = new Padding(6);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.nameLabel.Font = new Font("Arial", 10F, FontStyle.Bold);
            // The labels stack 22 pixels apart, at y = 6, 28 and 50, and each is 20 high, so the
            // last one ends at 70 inside the 80-pixel panel.
            int y = 6;
            foreach (Label label in new Label[] { this.nameLabel, this.labelLabel, this.statusLabel })
            {
                label.AutoSize = false;
                label.Location = new Point(6, y);
                label.Size = new Size(146, 20);
                label.ForeColor = Color.White;
                label.BackColor = Color.Transparent;
                this.Controls.Add(label);
                y += 22;
            }
            // Set through the property so that the colour is applied as well; a new panel stays
            // Firebrick until it is made Ready.
            this.CurrentState = PrintState.Error;
        }

        public CGenericPrinter PrinterClass
        {
            get { return this.printerClass; }
            // Tag copies DeviceName at the moment of assignment, so a later change to the
            // printer's DeviceName does not reach Tag; null clears it.
            set { this.printerClass = value; this.Tag = value == null ? null : value.DeviceName; }
        }

        public string PrinterName
        {
            get { return this.nameLabel.Text; }
            set { this.nameLabel.Text = value; }
        }

        public string LabelName
        {
            get { return this.labelLabel.Text; }
            set { this.labelLabel.Text = value; }
        }

        public string Status
        {
            get { return this.statusLabel.Text; }
            set { this.statusLabel.Text = value; }
        }

        public PrintState CurrentState
        {
            get { return this.currentState; }
            // Only Ready gives green; any other value, Error included, gives Firebrick.
            set { this.currentState = value; this.BackColor = value == PrintState.Ready ? Color.SeaGreen : Color.Firebrick; }
        }
    }
}
