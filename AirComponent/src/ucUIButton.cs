/*
 * A PictureBox that swaps the picture it shows as the mouse enters, leaves, presses and releases,
 * and raises OnClick for a left press released inside its bounds. The new Image property keeps the
 * rest picture in its own field and also shows it, so leaving can restore it after other states
 * have replaced base.Image. All swaps go through Show, which ignores a null image. OnPaint lets
 * the PictureBox draw the picture first, then adds the caption on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AirComponent
{
    /// <summary>
    /// An image button: it shows Image at rest, OnHover under the mouse, OnPress while held and
    /// OnLift once released; a state whose image is null keeps the one shown. With DisplayText the
    /// Caption is drawn over the image in FontLift, or FontPress while held.
    /// </summary>
    public class ucUIButton : PictureBox
    {
        /// <summary>
        /// The rest picture. It is kept apart from base.Image, which the hover, press and lift
        /// states overwrite.
        /// </summary>
        private Image image;
        private bool pressed;

        public event EventHandler OnClick;

        public ucUIButton()
        {
            this.Cursor = Cursors.Hand;
            this.FontLift = Color.Black;
            this.FontPress = Color.Black;
        }

        public new Image Image
        {
            get { return this.image; }
            set { this.image = value; base.Image = value; }
        }

        public Image OnLift { get; set; }
        public Image OnPress { get; set; }
        public Image OnHover { get; set; }
        public Image OnHoverLeave { get; set; }
        public string Caption { get; set; }
        public bool DisplayText { get; set; }
        public Color FontLift { get; set; }
        public Color FontPress { get; set; }

        /// <summary>
        /// A null state image leaves base.Image untouched, which is why an unset state keeps the
        /// current picture.
        /// </summary>
        private void Show(Image state)
        {
            if (state != null)
            {
                base.Image = state;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Show(this.OnHover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // OnHoverLeave wins when it is set; otherwise the rest picture comes back.
            this.Show(this.OnHoverLeave ?? this.image);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any mouse button shows OnPress, but only a left press can become a click, and only a
            // left press draws the caption in FontPress.
            this.pressed = e.Button == MouseButtons.Left;
            this.Show(this.OnPress);
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release outside the bounds still shows OnLift but raises no click.
            bool click = this.pressed && this.ClientRectangle.Contains(e.Location);
            this.pressed = false;
            this.Show(this.OnLift);
            this.Invalidate();
            if (click && this.OnClick != null)
            {
                this.OnClick(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.DisplayText && !string.IsNullOrEmpty(this.Caption))
            {
                // The caption is centred horizontally and aligned to the bottom edge of the client
                // area.
                TextRenderer.DrawText(pe.Graphics, this.Caption, this.Font, this.ClientRectangle, this.pressed ? this.FontPress : this.FontLift,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            }
        }
    }
}
