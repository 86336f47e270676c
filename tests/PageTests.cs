/*
 * Checks page navigation on Form1. Tiles and tab labels open the top pages, frame labels open
 * sub-pages tracked in PageNum, and the return button steps back. A bookmarked page reopens at the
 * next start, and icon edits and tile drags are saved to the Panel_0 section of brilario.ini.
 * Pages are identified by the caption texts Ui.Rows reads from innerPanel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace brilaRio.Tests
{
    public class PageTests
    {
        [Fact]
        public void TopPages_OpenFromTileAndTab_AndListTheirSettings()
        {
            Form1 f = Ui.Start();
            // tiles[i], settings[i] and tabs[i] pair up by position, so the three lists must stay
            // in the same order.
            int[] tiles = { 0, 1, 3, 5, 6 };
            string[] settings = { "Real-Time Ratio Changes in OS", "Quick Boot", "CPU Warning Temperature", "USB Controllers", "ACPI Suspend Type" };
            for (int i = 0; i < tiles.Length; i++)
            {
                // picbxTxt returns to the tile panel before each tile click, as the bookmark test
                // checks.
                Ui.Call(f, "picbxTxt_Click", f, null);
                Ui.ClickTile(f, tiles[i]);
                Assert.True(Ui.Field<Control>(f, "panel1").Visible);
                Assert.Contains(settings[i], Ui.Rows(f));
            }
            Label[] tabs = { Ui.Field<Label>(f, "tab_ovclk"), Ui.Field<Label>(f, "tab_btdisk"), Ui.Field<Label>(f, "tab_pcstau"),
                             Ui.Field<Label>(f, "tab_itghw"), Ui.Field<Label>(f, "tab_pwrmang") };
            for (int i = 0; i < tabs.Length; i++)
            {
                // Each tab must be visible once a top page has been opened.
                Assert.True(tabs[i].Visible);
                Ui.Call(f, "tlab_Click", tabs[i], null);
                Assert.Contains(settings[i], Ui.Rows(f));
            }
            // The hidden questions stay off the pages.
            Assert.DoesNotContain("USB Support", Ui.Rows(f));
            f.Close();
        }

        [Fact]
        public void SubPage_OpensFromFrameLabel_AndReturnGoesBack()
        {
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 0);
            Control inner = Ui.Field<Control>(f, "innerPanel");
            Label voltage = inner.Controls.OfType<Label>().First(l => l.Name == "lab_AdvVoltSet");
            Ui.Call(f, "label_Click", voltage, null);
            Label core = inner.Controls.OfType<Label>().First(l => l.Name == "lab_CpuCoreVoltCtrl");
            Ui.Call(f, "label_Click", core, null);
            // PageNum is 144 on the core voltage sub-page, 14 on its parent and 1 on tile 0's
            // page. Each return goes up one level, and the last one goes back to panel0.
            Assert.Equal(144, Ui.Field<int>(f, "PageNum"));
            Assert.Contains("CPU Vcore", Ui.Rows(f));
            Ui.Call(f, "picbxRtrn_Click", f, null);
            Assert.Equal(14, Ui.Field<int>(f, "PageNum"));
            Ui.Call(f, "picbxRtrn_Click", f, null);
            Assert.Equal(1, Ui.Field<int>(f, "PageNum"));
            Ui.Call(f, "picbxRtrn_Click", f, null);
            Assert.True(Ui.Field<Control>(f, "panel0").Visible);
            f.Close();
        }

        [Fact]
        public void Bookmark_IsSavedAndReopenedAtStart_HomeGoesToTiles()
        {
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 5);
            // Docking pins page 5's tile. After Close the ini must hold Pin=1 and PinPage=4, so
            // the stored page number differs from the tile index.
            Ui.Call(f, "picbxDock_Click", f, null);
            Ui.Call(f, "picbxTxt_Click", f, null);
            Assert.True(Ui.Field<Control>(f, "panel0").Visible);
            Assert.False(Ui.Field<Control>(f, "panel1").Visible);
            f.Close();
            Assert.Equal(1, Program.GetPrivateProfileInt("Panel_0", "Pin", 0, "brilario.ini"));
            Assert.Equal(4, Program.GetPrivateProfileInt("Panel_0", "PinPage", -1, "brilario.ini"));
            // Start(false) reads that bookmark and must open straight onto its page.
            f = Ui.Start(false);
            Assert.True(Ui.Field<Control>(f, "panel1").Visible);
            Assert.Contains("USB Controllers", Ui.Rows(f));
            f.Close();
        }

        [Fact]
        public void ModifyIcons_ConfirmRewritesTilesAndIni()
        {
            Form1 f = Ui.Start();
            Ui.Call(f, "picbxSub_Click", f, null);
            Control inner2 = Ui.Field<Control>(f, "innerPanel2");
            PictureBox quickBoost = inner2.Controls.OfType<PictureBox>().First(p => p.Name == "p2picbx_2");
            // After confirming, panel0 must hold 7 tiles instead of the 8 a fresh start places,
            // with numBtn=7 and Loc2=3 in the ini.
            Ui.Call(f, "p2picbx_Click", quickBoost, null);
            Ui.Call(f, "lab_Confirm_Click", f, null);
            Control panel0 = Ui.Field<Control>(f, "panel0");
            Assert.Equal(7, panel0.Controls.OfType<PictureBox>().Count());
            Assert.Equal(7, Program.GetPrivateProfileInt("Panel_0", "numBtn", -1, "brilario.ini"));
            Assert.Equal(3, Program.GetPrivateProfileInt("Panel_0", "Loc2", -1, "brilario.ini"));
            f.Close();
        }

        [Fact]
        public void DraggingTile_ReordersSlots_AndCloseSavesThem()
        {
            Form1 f = Ui.Start();
            // The form is moved to the origin and given time to settle, so the drag's screen
            // positions are predictable.
            f.Location = new System.Drawing.Point(0, 0);
            Ui.Pump(200);
            PictureBox tile = Ui.Field<List<PictureBox>>(f, "LstPicbx")[1];
            Ui.Call(f, "p0picbx_MouseDown", tile, new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
            // Released over slot 3, 252 px to the right.
            Ui.Call(f, "p0picbx_MouseUp", tile, new MouseEventArgs(MouseButtons.Left, 1, 40 + 252, 40, 0));
            Ui.Pump(600);
            int[] slots = Ui.Field<int[]>(f, "aryLocBtn");
            // Expected order after dropping tile 1 on slot 3: slot 3 holds tile 1, and tiles 2 and
            // 3 each move one slot to the left.
            Assert.Equal(new[] { 0, 2, 3, 1, 4 }, slots.Take(5).ToArray());
            f.Close();
            Ui.Pump(100);
            // Loc3 in the ini must record tile 1 once the form has closed.
            Assert.Equal(1, Program.GetPrivateProfileInt("Panel_0", "Loc3", -1, "brilario.ini"));
        }
    }
}
