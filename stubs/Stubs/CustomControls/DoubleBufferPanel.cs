// Stand-in for the skinned control library's DoubleBufferPanel: a Panel that paints through a
// back buffer, so the skin does not flicker.
using System.Windows.Forms;

namespace CustomControls
{
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            UpdateStyles();
        }
    }
}
