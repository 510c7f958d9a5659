/*
 * A self-drawn WinForms button that turns a left press released inside its bounds into OnClick.
 * OnMouseDown records the press only while the button is enabled. OnPaint picks the face from that
 * state and falls back to a standard system button when no image is set. OnMouseUp clears the
 * press, repaints and raises OnClick only if the release landed inside the client area. Setting
 * Caption, either image or Enabled invalidates the control, so the next paint shows the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AirComponent
{
    /// <summary>
    /// A captioned button drawn on the OnLift image, or on OnPress while it is held. A disabled
    /// button draws its caption grey and raises no OnClick.
    /// </summary>
    public class ucButton : Control
    {
        private bool pressed;
        private Image onLift;
        private Image onPress;

        public event EventHandler OnClick;

        public ucButton()
        {
            // UserPaint with AllPaintingInWmPaint leaves the whole face to OnPaint, and double
            // buffering keeps each Invalidate from flickering.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.Cursor = Cursors.Hand;
        }

        public string Caption
        {
            get { return this.Text; }
            set { this.Text = value; this.Invalidate(); }
        }

        public Image OnLift
        {
            get { return this.onLift; }
            set { this.onLift = value; this.Invalidate(); }
        }

        public Image OnPress
        {
            get { return this.onPress; }
            set { this.onPress = value; this.Invalidate(); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A right or middle press, or any press while disabled, leaves pressed false, so
            // neither the pressed face nor a click follows.
            this.pressed = this.Enabled && e.Button == MouseButtons.Left;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Moving off the button before releasing cancels the click, but the pressed face is
            // still cleared.
            bool click = this.pressed && this.ClientRectangle.Contains(e.Location);
            this.pressed = false;
            this.Invalidate();
            if (click && this.Enabled && this.OnClick != null)
            {
                this.OnClick(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no OnPress image, a held button keeps the OnLift face; with neither image set,
            // the system button below shows the press instead.
            Image face = this.pressed && this.onPress != null ? this.onPress : this.onLift;
            if (face != null)
            {
                e.Graphics.DrawImage(face, this.ClientRectangle);
            }
            else
            {
                ControlPaint.DrawButton(e.Graphics, this.ClientRectangle, this.pressed ? ButtonState.Pushed : ButtonState.Normal);
            }
            TextRenderer.DrawText(e.Graphics, this.Caption, this.Font, this.ClientRectangle, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
