// Stand-in for the ScreenCapture helper: saves the picture of a window of this program as it
// shows on the screen.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

public class ScreenCapture
{
    /// <summary>
    /// Copies the window's client area from the screen into a bitmap and saves it to the file
    /// in the format. (Under Mono, DrawToBitmap leaves out the child controls.) The window's
    /// pending paints run first, so that a dialog closed just before (the save dialog) is no
    /// longer on the screen where it lay over the window.
    /// </summary>
    public void CaptureWindowToFile(IntPtr handle, string filename, ImageFormat format)
    {
        Application.DoEvents();
        Control ctl = Control.FromHandle(handle);
        Rectangle rc = ctl.RectangleToScreen(ctl.ClientRectangle);
        using (Bitmap bmp = new Bitmap(rc.Width, rc.Height))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(rc.Location, Point.Empty, rc.Size);
            }
            bmp.Save(filename, format);
        }
    }
}
