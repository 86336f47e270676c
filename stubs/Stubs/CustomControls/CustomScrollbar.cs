// Stand-in for the skinned control library's CustomScrollbar: a vertical scroll bar drawn
// from images. The arrows step Value by SmallChange, the channel by LargeChange, and the thumb
// drags it; each change raises Scroll.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomScrollbar : UserControl
    {
        int minimum = 0;
        int maximum = 100;
        int smallChange = 1;
        int largeChange = 10;
        int value = 0;
        bool thumbDown = false;
        int thumbGrab;

        public new event EventHandler Scroll;

        public Color ChannelColor { get; set; }
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
        public Image ThumbBottomImage { get; set; }

        public CustomScrollbar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChannelColor = Color.Gainsboro;
        }

        [DefaultValue(0)]
        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }

        [DefaultValue(100)]
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }

        [DefaultValue(1)]
        public int SmallChange { get { return smallChange; } set { smallChange = value; } }

        [DefaultValue(10)]
        public int LargeChange { get { return largeChange; } set { largeChange = value; Invalidate(); } }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        int ArrowHeight(Image img)
        {
            return img != null ? img.Height : Width;
        }

        /// <summary>
        /// The largest Value the bar scrolls to: the top of the last page.
        /// </summary>
        int TopValue
        {
            get { return Math.Max(minimum, maximum - largeChange); }
        }

        Rectangle Track
        {
            get
            {
                int top = ArrowHeight(UpArrowImage);
                return new Rectangle(0, top, Width, Math.Max(0, Height - top - ArrowHeight(DownArrowImage)));
            }
        }

        Rectangle Thumb
        {
            get
            {
                Rectangle track = Track;
                int range = Math.Max(1, maximum - minimum);
                int h = Math.Max(16, Math.Min(track.Height, track.Height * largeChange / range));
                int span = TopValue - minimum;
                int y = track.Top;
                if (span > 0)
                    y += (track.Height - h) * (Math.Min(value, TopValue) - minimum) / span;
                return new Rectangle(0, y, Width, h);
            }
        }

        void Change(int newValue)
        {
            newValue = Math.Max(minimum, Math.Min(TopValue, newValue));
            if (newValue == value)
                return;
            Value = newValue;
            if (Scroll != null)
                Scroll(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle track = Track;
            using (Brush b = new SolidBrush(ChannelColor))
                g.FillRectangle(b, track);
            if (UpArrowImage != null)
                g.DrawImage(UpArrowImage, 0, 0, Width, UpArrowImage.Height);
            if (DownArrowImage != null)
                g.DrawImage(DownArrowImage, 0, Height - DownArrowImage.Height, Width, DownArrowImage.Height);
            Rectangle thumb = Thumb;
            int top = ThumbTopImage != null ? ThumbTopImage.Height : 0;
            int bottom = ThumbBottomImage != null ? ThumbBottomImage.Height : 0;
            if (ThumbTopImage != null)
                g.DrawImage(ThumbTopImage, 0, thumb.Top, Width, top);
            if (ThumbMiddleImage != null)
                g.DrawImage(ThumbMiddleImage, 0, thumb.Top + top, Width, Math.Max(0, thumb.Height - top - bottom));
            if (ThumbBottomImage != null)
                g.DrawImage(ThumbBottomImage, 0, thumb.Bottom - bottom, Width, bottom);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle thumb = Thumb;
            Rectangle track = Track;
            if (e.Y < track.Top)
                Change(value - smallChange);
            else if (e.Y >= track.Bottom)
                Change(value + smallChange);
            else if (thumb.Contains(e.Location))
            {
                thumbDown = true;
                thumbGrab = e.Y - thumb.Top;
            }
            else if (e.Y < thumb.Top)
                Change(value - largeChange);
            else
                Change(value + largeChange);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!thumbDown)
                return;
            Rectangle track = Track;
            int room = track.Height - Thumb.Height;
            if (room <= 0)
                return;
            int y = Math.Max(0, Math.Min(room, e.Y - thumbGrab - track.Top));
            Change(minimum + (TopValue - minimum) * y / room);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            thumbDown = false;
            base.OnMouseUp(e);
        }
    }
}
