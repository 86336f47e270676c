/*
 * Checks that Form1's buttons reach the host. Reboot and window-drag calls are checked through
 * records in user32.log, memory size against /proc/meminfo, started programs through the logs they
 * leave, and the help file, the exit path and the JPEG snapshot directly. WaitFor polls for a file
 * for up to 100 pumps of 100 ms (about 10 s) and returns silently on timeout, so the read that
 * follows is what fails. Distance and Descendants serve the snapshot test's pixel comparison and
 * its search of the save dialog.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace brilaRio.Tests
{
    public class HostTests
    {
        static void WaitFor(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++)
                Ui.Pump(100);
        }

        [Fact]
        public void Restart_WithOk_AsksWindowsToReboot()
        {
            Form1 f = Ui.Start();
            // The first power click is cancelled and must write nothing. The second gets
            // AnswerDialog's OK and is expected to log ExitWindowsEx with flags=0x2.
            Ui.Answers.Enqueue(dlg => dlg.DialogResult = DialogResult.Cancel);
            Ui.Call(f, "picbxPwr_Click", f, null);
            Assert.False(File.Exists("user32.log"));
            Ui.AnswerDialog();
            Ui.Call(f, "picbxPwr_Click", f, null);
            Assert.Contains("ExitWindowsEx flags=0x2", File.ReadAllText("user32.log"));
            f.Close();
        }

        [Fact]
        public void WindowDrag_AsksWindowsToMoveByTheCaption()
        {
            Form1 f = Ui.Start();
            // Only the record in user32.log is checked; the window's position is not.
            Ui.Call(f, "Form1_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Contains("SendMessage msg=0xA1 wParam=0x2", File.ReadAllText("user32.log"));
            f.Close();
        }

        [Fact]
        public void TotalMemorySize_IsThisMachinesMemory()
        {
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 0);
            // MemTotal is in kB, so 16384000 kB must show as "16000 MB". Integer division drops
            // any remainder.
            long kb = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value);
            Assert.Equal(kb / 1024 + " MB", Ui.Field<Label>(f, "val_TotMemSize").Text);
            Assert.Contains("Total Memory Size", Ui.Rows(f));
            f.Close();
        }

        [Fact]
        public void QuickBoostTile_AndLiveUpdate_StartTheirPrograms()
        {
            Form1 f = Ui.Start();
            // Tile 2 and picbx_cirbtn3 are clicked back to back. Each log is expected to hold the
            // program name followed by its argument, so both logs are awaited before either is
            // read.
            Ui.ClickTile(f, 2);
            Ui.Call(f, "picbx_cirbtn3_Click", f, null);
            WaitFor(Path.Combine("QBoost", "GSQB.log"));
            WaitFor("UpdExe.log");
            Assert.Equal("GSQB.exe ALNERA", File.ReadAllText(Path.Combine("QBoost", "GSQB.log")).Trim());
            Assert.Equal("UpdExe.exe /utb", File.ReadAllText("UpdExe.log").Trim());
            f.Close();
        }

        [Fact]
        public void AtBiosTile_StartsItsProgram()
        {
            // Where the build installs the stand-in: under Program Files, as Form1 looks it up.
            string log = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "/Contoso/@BIOS/BIOS_Run.log";
            // Deleted first so that WaitFor cannot succeed on a log left by an earlier run, since
            // that folder lies outside the per-test copy.
            File.Delete(log);
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 4);
            WaitFor(log);
            Assert.Equal("BIOS_Run.exe", File.ReadAllText(log).Trim());
            // No message box may appear, so an error shown to the user fails the test.
            Assert.Empty(Ui.Messages);
            f.Close();
        }

        [Fact]
        public void Help_OpensTheShippedHelpFile()
        {
            Form1 f = Ui.Start();
            Ui.Call(f, "picbx_cirbtn2_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Mono hands no document to a viewer, so Process.Start may still answer otherwise.
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("Cannot find the specified file"));
            // Single throws unless there is exactly one .chm under Lang/ENG. Its first four bytes
            // are compared with ITSF.
            byte[] head = new byte[4];
            using (FileStream chm = File.OpenRead(Directory.GetFiles(Path.Combine("Lang", "ENG"), "*.chm").Single()))
                chm.Read(head, 0, 4);
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head));
            f.Close();
        }

        [Fact]
        public void Exit_ClosesTheWindow_AndStopsThePipeClient()
        {
            Form1 f = Ui.Start();
            // This button is expected to dispose the form and write Run=0 in the Timer section of
            // brilario.ini.
            Ui.Call(f, "picbx_cirbtn1_Click", f, null);
            Assert.True(f.IsDisposed);
            Assert.Equal(0, Program.GetPrivateProfileInt("Timer", "Run", -1, "brilario.ini"));
        }

        [Fact]
        public void Snapshot_WritesAJpegOfTheWindow()
        {
            Form1 f = Ui.Start();
            // A full path, so the save lands in the test folder whatever folder the dialog opens
            // in.
            string file = Path.Combine(System.Environment.CurrentDirectory, "shot.jpg");
            Ui.Answers.Enqueue(dlg =>
            {
                // Let the dialog show over the window, as a user sees it, before it is answered.
                Ui.Pump(500);
                // The file-name box is taken as the first control whose type is exactly ComboBox
                // and whose text is empty. The button whose text contains "Save" is then clicked.
                Control name = Descendants(dlg).First(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                name.Text = file;
                ((Button)Descendants(dlg).First(c => c is Button && c.Text.Contains("Save"))).PerformClick();
            });
            Ui.Call(f, "picbxCma_Click", f, null);
            // Only tiles named mainBtn… are compared, and at least one must exist.
            PictureBox[] tiles = Ui.Field<System.Collections.Generic.List<PictureBox>>(f, "LstPicbx").Where(t => t.Name.StartsWith("mainBtn")).ToArray();
            Assert.NotEmpty(tiles);
            using (Bitmap img = new Bitmap(file))
            {
                Assert.Equal(800, img.Width);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                // Each tile's centre shows its own image, not the closed save dialog, and differs
                // from an empty spot of the form left of the tiles.
                Color empty = img.GetPixel(20, 300);
                foreach (PictureBox tile in tiles)
                {
                    // Maps the tile's point (48,48) to form coordinates, since the picture is of
                    // the whole window and the tiles sit inside panel0.
                    Point centre = f.PointToClient(tile.PointToScreen(new Point(48, 48)));
                    Color onTile = img.GetPixel(centre.X, centre.Y), own = ((Bitmap)tile.Image).GetPixel(48, 48);
                    // Both checks use a bound of 60 on summed channel differences. A pixel off by
                    // 20 in each of R, G and B sums to 60 and fails both, since the bounds are
                    // strict.
                    Assert.True(Distance(onTile, own) < 60, tile.Name + ": " + onTile + " on the picture, " + own + " in its image");
                    Assert.True(Distance(onTile, empty) > 60, tile.Name + ": " + onTile + " on the tile, " + empty + " beside it");
                }
            }
            f.Close();
        }

        /// <summary>
        /// Sum of absolute R, G and B differences, ignoring alpha; the result ranges from 0 to 765.
        /// </summary>
        static int Distance(Color a, Color b)
        {
            return System.Math.Abs(a.R - b.R) + System.Math.Abs(a.G - b.G) + System.Math.Abs(a.B - b.B);
        }

        /// <summary>
        /// Depth-first, yielding each parent before its children, so controls nested inside the
        /// dialog's containers are reached too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in Descendants(k))
                    yield return d;
            }
        }
    }
}
