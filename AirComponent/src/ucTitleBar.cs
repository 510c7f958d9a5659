/*
 * A caption strip for a borderless form, built from a logo picture, a title label and three flat
 * caption buttons. Clicks on the logo and on the buttons are passed on as the bar's own events,
 * with the bar as sender. OnLayout pins the buttons to the right edge on every layout pass, so
 * they follow any resize. A left press on the bar starts a drag and records where it happened.
 * Each mouse move during the drag raises OnDrag with the offset from that point, and any button
 * release ends the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AirComponent
{
    /// <summary>
    /// The title bar of a borderless form: the logo (Component) and Title on the left, minimise,
    /// maximise and close buttons on the right, each shown by its Display flag. Dragging the bar
    /// raises OnDrag with the distance from where the mouse went down; the form moves itself.
    /// Controls that a form adds to the bar stay where its designer put them.
    /// </summary>
    public class ucTitleBar : UserControl
    {
        /// <summary>
        /// distance is the current mouse position minus MouseDownLocation, both in the bar's client
        /// coordinates.
        /// </summary>
        public delegate void MovedLocationHandler(object sender, Point distance);

        public event EventHandler OnClose;
        public event EventHandler OnMinimize;
        public event EventHandler OnMaximize;
        public event EventHandler LogoClicked;
        public event MovedLocationHandler OnDrag;

        private readonly PictureBox logo = new PictureBox();
        private readonly Label title = new Label();
        private readonly Button closeButton = new Button();
        private readonly Button maximizeButton = new Button();
        private readonly Button minimizeButton = new Button();
        private bool dragging;

        public ucTitleBar()
        {
            this.logo.Location = new Point(4, 4);
            this.logo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.logo.BackColor = Color.Transparent;
            this.logo.Cursor = Cursors.Hand;
            // The bar is passed as sender, not the PictureBox, so handlers see the same sender as
            // for the other bar events.
            this.logo.Click += (s, e) => { if (this.LogoClicked != null) this.LogoClicked(this, e); };
            this.title.AutoSize = true;
            this.title.BackColor = Color.Transparent;
            this.title.Location = new Point(8, 8);
            // The buttons are added before the logo and title, so they come first in Controls and
            // sit above them where they overlap.
            this.AddCaptionButton(this.closeButton, "X", (s, e) => { if (this.OnClose != null) this.OnClose(this, e); });
            this.AddCaptionButton(this.maximizeButton, "□", (s, e) => { if (this.OnMaximize != null) this.OnMaximize(this, e); });
            this.AddCaptionButton(this.minimizeButton, "_", (s, e) => { if (this.OnMinimize != null) this.OnMinimize(this, e); });
            this.Controls.Add(this.logo);
            this.Controls.Add(this.title);
        }

        private void AddCaptionButton(Button button, string text, EventHandler click)
        {
            button.Text = text;
            // Each button is 26 pixels wide and OnLayout gives it a 28-pixel slot, which leaves a
            // 2-pixel gap between neighbours.
            button.Size = new Size(26, 22);
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Color.White;
            button.TabStop = false;
            button.Click += click;
            this.Controls.Add(button);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Button[] buttons = { this.closeButton, this.maximizeButton, this.minimizeButton };
            for (int slot = 0; slot < buttons.Length; slot++)
            {
                // Slot 0 is close, the rightmost. On a bar 300 pixels wide, close goes to x 272,
                // maximize to 244 and minimize to 216. A hidden button keeps its slot, so a gap
                // stays where it would be.
                buttons[slot].Location = new Point(this.ClientSize.Width - (slot + 1) * 28, 2);
            }
        }

        public string Title
        {
            get { return this.title.Text; }
            set { this.title.Text = value; }
        }

        /// <summary>The logo image shown at the left.</summary>
        public Image Component
        {
            get { return this.logo.Image; }
            // The title moves to 8 pixels past the logo's right edge, or to x 8 when the image is
            // null or the logo is hidden. Because the logo is AutoSize, Right already reflects the
            // new image by this point.
            set { this.logo.Image = value; this.title.Left = value == null || !this.logo.Visible ? 8 : this.logo.Right + 8; }
        }

        public bool DisplayClose { get { return this.closeButton.Visible; } set { this.closeButton.Visible = value; } }
        public bool DisplayLogo { get { return this.logo.Visible; } set { this.logo.Visible = value; } }
        public bool DisplayMaximize { get { return this.maximizeButton.Visible; } set { this.maximizeButton.Visible = value; } }
        public bool DisplayMinimize { get { return this.minimizeButton.Visible; } set { this.minimizeButton.Visible = value; } }

        /// <summary>Where the left button last went down on the bar.</summary>
        public Point MouseDownLocation { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                // Only a left press starts a drag; the recorded point is kept in bar coordinates.
                this.MouseDownLocation = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging && this.OnDrag != null)
            {
                // As an example, a press at (50, 10) followed by a move to (60, 12) raises OnDrag
                // with (10, 2). Once the form has moved by that much, the grabbed point is back
                // under the cursor.
                this.OnDrag(this, new Point(e.X - this.MouseDownLocation.X, e.Y - this.MouseDownLocation.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any mouse button ends the drag, even one that did not start it.
            this.dragging = false;
        }
    }
}
