/*
 * Checks a fresh start: eight tiles placed on panel0, their captions, and the Log.txt entries. It
 * then restarts on an edited setup.txt to check that option lines without leading whitespace are
 * read, and that out.txt is released after ProcBiosFile.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace brilaRio.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_PlacesTilesFromIni_AndWritesLog()
        {
            Form1 f = Ui.Start();
            Control panel0 = Ui.Field<Control>(f, "panel0");
            Assert.True(panel0.Visible);
            List<PictureBox> tiles = panel0.Controls.OfType<PictureBox>().ToList();
            Assert.Equal(8, tiles.Count);
            Assert.Equal("mainBtn0", tiles[0].Name);
            Assert.Equal(new Point(58, 40), tiles[0].Location);
            List<string> captions = panel0.Controls.OfType<Label>().Where(l => l.Visible).Select(l => l.Text).ToList();
            Assert.Contains("Overclock", captions);
            Assert.Contains("Load Optimized Defaults", captions);
            string log = File.ReadAllText("Log.txt");
            Assert.Contains("Form_Load finish !!", log);
            Assert.Contains("Token= 0x10, Desc= Real-Time Ratio Changes in OS", log);
            f.Close();
            // Option lines that start with their bracket are read, and so is all that follows them.
            string setup = Path.Combine("firmware", "setup.txt");
            // Removes the tab and space before every [01] option, so each such line begins with
            // its bracket.
            File.WriteAllText(setup, File.ReadAllText(setup).Replace("\t [01]", "[01]"));
            f = Ui.Start(false);
            Ui.ClickTile(f, 1);
            Assert.Contains("Delay For HDD (Secs)", Ui.Rows(f));
            // The export file is closed once it is read.
            Ui.Call(f, "ProcBiosFile");
            // Opening out.txt for writing with FileShare.None throws if any handle to it is still
            // open, which fails the test.
            new FileStream("out.txt", FileMode.Open, FileAccess.Write, FileShare.None).Close();
            f.Close();
        }
    }
}
