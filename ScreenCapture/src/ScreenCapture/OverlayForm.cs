/*
 * Lets the user drag a rectangle over a frozen screenshot and returns that part as a bitmap. Load
 * sizes the form to the captured bounds and shows a darkened copy as its background. During a
 * left-button drag, Paint restores the selected area from the undimmed screenshot and outlines it
 * in red. Mouse up copies those pixels into regionCapture and closes with OK, while Escape closes
 * with Cancel. Client coordinates serve directly as bitmap pixel coordinates because the
 * borderless form covers exactly the captured bounds.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ScreenCapture
{
    public partial class OverlayForm : Form
    {
        /// <summary>
        /// Stays null when the selection has zero width or height or the dialog is cancelled, so
        /// callers must check it even after an OK result.
        /// </summary>
        public Bitmap regionCapture { get; private set; }
        private Point startPos;
        private Point currentPos;
        private bool isSelecting = false;
        private Bitmap fullscreenCapture;
        private Bitmap dimmedCapture;

        private Rectangle _bounds;
        public OverlayForm(Bitmap fullscreenCapture, Rectangle bounds)
        {
            this.fullscreenCapture = fullscreenCapture;
            _bounds = bounds;

            // Use custom white crosshair cursor for better visibility
            this.Cursor = CustomCursor.CreateWhiteCrosshair(33, 12);

            // Manual start position keeps the Bounds set in Load in place, and double buffering
            // avoids flicker while the selection redraws.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.DoubleBuffered = true;
            this.TopMost = true;
            InitializeComponent();
        }
        protected void OverlayForm_Load(object sender, EventArgs e)
        {
            // Set here, after InitializeComponent has applied its 800×450 client size, so the form
            // ends up covering the captured area.
            Bounds = _bounds;

            // Create the dimmed overlay only once
            dimmedCapture = new Bitmap(fullscreenCapture);
            using (Graphics g = Graphics.FromImage(dimmedCapture))
            using (Brush overlayBrush = new SolidBrush(Color.FromArgb(120, 0, 0, 0)))
            {
                // Alpha 120 of 255 darkens every pixel by about half.
                g.FillRectangle(overlayBrush, 0, 0, dimmedCapture.Width, dimmedCapture.Height);
            }

            BackgroundImage = dimmedCapture;
            // None draws the image unscaled at the top-left, keeping its pixels aligned with
            // client coordinates.
            BackgroundImageLayout = ImageLayout.None;
        }
        private void OverlayForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startPos = e.Location;
                currentPos = e.Location;
                isSelecting = true;
            }
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Taking focus lets Escape reach ProcessCmdKey right away.
            this.Activate();
            this.Focus();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void OverlayForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (isSelecting)
            {
                // Store previous rectangle
                Rectangle oldRect = GetRectangle(startPos, currentPos);

                currentPos = e.Location;

                // Store updated rectangle
                Rectangle newRect = GetRectangle(startPos, currentPos);

                // Only invalidate the union of old and new rects (for super smooth redraw)
                Rectangle updateRect = Rectangle.Union(oldRect, newRect);
                // The 2-pixel pen spills past the rectangle edge, so the padding makes sure the
                // old border is erased; e.g. a union of (10,10,60,40) becomes (8,8,64,44).
                updateRect.Inflate(2, 2); // Add slight padding for border edges

                Invalidate(updateRect);
            }
        }
        private void OverlayForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (isSelecting)
            {
                isSelecting = false;

                Rectangle selectionRect = GetRectangle(startPos, currentPos);

                if (selectionRect.Width > 0 && selectionRect.Height > 0)
                {
                    regionCapture = new Bitmap(selectionRect.Width, selectionRect.Height);
                    using (Graphics g = Graphics.FromImage(regionCapture))
                    {
                        g.DrawImage(
                            fullscreenCapture,
                            new Rectangle(0, 0, selectionRect.Width, selectionRect.Height),
                            selectionRect,
                            GraphicsUnit.Pixel
                        );
                    }
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void OverlayForm_Paint(object sender, PaintEventArgs e)
        {
            if (isSelecting)
            {
                Rectangle selectionRect = GetRectangle(startPos, currentPos);

                // Source and destination rectangles are equal because the form and the screenshot
                // share coordinates, so this uncovers the selection in place over the dimmed
                // background.
                if (selectionRect.Width > 0 && selectionRect.Height > 0)
                {
                    // Re-draw the non-dimmed portion of the fullscreen capture
                    e.Graphics.DrawImage(fullscreenCapture, selectionRect, selectionRect , GraphicsUnit.Pixel);

                    // Draw red rectangle border
                    using (Pen pen = new Pen(Color.Red, 2))
                    {
                        e.Graphics.DrawRectangle(pen, selectionRect);
                    }
                }
            }
        }
        /// <summary>
        /// Normalizes a drag in any direction: going from (100,80) to (40,120) gives x 40, y 80,
        /// width 60, height 40.
        /// </summary>
        private Rectangle GetRectangle(Point p1, Point p2)
        {
            return new Rectangle(
                Math.Min(p1.X, p2.X),
                Math.Min(p1.Y, p2.Y),
                Math.Abs(p1.X - p2.X),
                Math.Abs(p1.Y - p2.Y)
            );
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Only the dimmed copy is disposed here; the full screenshot stays the caller's to
            // dispose.
            dimmedCapture?.Dispose();
            base.OnFormClosed(e);
        }
    }
}
