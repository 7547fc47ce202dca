// Stand-in for CustomUIControls.TaskbarNotifier: a borderless topmost popup at the bottom right of
// the screen that paints a background bitmap, a close bitmap, a title and a content text, fades in,
// stays, fades out and hides.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        private readonly Timer timer = new Timer { Interval = 40 };
        private Image background;
        private Bitmap closeImage;
        private Point closeLocation;
        private string title = "", content = "";
        private DateTime start;
        private int showMs, stayMs, hideMs;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            Size = new Size(280, 150);
            timer.Tick += TimerTick;
        }

        public Rectangle TitleRectangle { get; set; }
        public Rectangle ContentRectangle { get; set; }
        /// <summary>When true a click on the close bitmap hides the popup.</summary>
        public bool CloseClickable { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub reads TitleClickable, ContentClickable,
        /// EnableSelectionRectangle or ReShowOnMouseOver, and it has no click events, whereas the
        /// library raises TitleClick and ContentClick when clickable text is clicked.
        /// </summary>
        public bool TitleClickable { get; set; }
        public bool ContentClickable { get; set; }
        public bool EnableSelectionRectangle { get; set; }
        /// <summary>When true the popup stays while the mouse is over it.</summary>
        public bool KeepVisibleOnMousOver { get; set; }
        public bool ReShowOnMouseOver { get; set; }
        public Font NormalTitleFont { get; set; } = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        public Color NormalTitleColor { get; set; } = Color.Black;
        public Font NormalContentFont { get; set; } = SystemFonts.DefaultFont;

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>The popup takes the bitmap's size; pixels of transparencyColor are see-through.</summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            background = image;
            Size = image.Size;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeImage = new Bitmap(image);
            closeImage.MakeTransparent(transparencyColor);
            closeLocation = position;
        }

        /// <summary>Fades in over timeToShow ms, stays timeToStay ms, fades out over timeToHide ms. A call while shown replaces the text and restarts the stay.</summary>
        public void Show(string strTitle, string strContent, int timeToShow, int timeToStay, int timeToHide)
        {
            title = strTitle;
            content = strContent;
            showMs = timeToShow;
            stayMs = timeToStay;
            hideMs = timeToHide;
            start = Visible ? DateTime.Now.AddMilliseconds(-showMs) : DateTime.Now;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            if (!Visible)
            {
                Opacity = 0;
                Show();
            }
            Invalidate();
            timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            double ms = (DateTime.Now - start).TotalMilliseconds;
            if (ms > showMs && KeepVisibleOnMousOver && Bounds.Contains(Cursor.Position))
            {
                start = DateTime.Now.AddMilliseconds(-showMs);
                ms = showMs;
            }
            // This stub fades the popup in and out through Opacity, whereas the library's popup
            // slides up out of the taskbar by growing its height and shrinks back down to hide.
            if (ms < showMs) Opacity = ms / showMs;
            else if (ms < showMs + stayMs) Opacity = 1;
            else if (ms < showMs + stayMs + hideMs) Opacity = 1 - (ms - showMs - stayMs) / hideMs;
            else HidePopup();
        }

        private void HidePopup()
        {
            timer.Stop();
            Hide();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (background != null) e.Graphics.DrawImage(background, 0, 0, background.Width, background.Height);
            if (closeImage != null) e.Graphics.DrawImage(closeImage, closeLocation.X, closeLocation.Y, closeImage.Width, closeImage.Height);
            TextRenderer.DrawText(e.Graphics, title, NormalTitleFont, TitleRectangle, NormalTitleColor, TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, content, NormalContentFont, ContentRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (CloseClickable && closeImage != null && new Rectangle(closeLocation, closeImage.Size).Contains(e.Location)) HidePopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
