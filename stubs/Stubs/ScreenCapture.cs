// Stand-in for the ScreenCapture helper: saves the picture of a window of this program.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

public class ScreenCapture
{
    /// <summary>
    /// Draws the window with the handle into a bitmap and saves it to the file in the format.
    /// </summary>
    public void CaptureWindowToFile(IntPtr handle, string filename, ImageFormat format)
    {
        Control ctl = Control.FromHandle(handle);
        using (Bitmap bmp = new Bitmap(ctl.Width, ctl.Height))
        {
            ctl.DrawToBitmap(bmp, new Rectangle(0, 0, ctl.Width, ctl.Height));
            bmp.Save(filename, format);
        }
    }
}
