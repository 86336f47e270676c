/*
 * Drives Form1's dialogs through Ui: queued answers fill in the supervisor-password, language and
 * information dialogs, and the assertions read back brilario.ini, Ui.Messages, form fields and
 * Log.txt. Each test starts Form1 in a fresh folder with Ui.Start(). Ui.Start(false) reopens it in
 * the same folder, so values written before Close are read by the next start. Answers are used in
 * queue order, so each must be enqueued before the click that opens its dialog.
 */
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomControls;
using Xunit;

namespace brilaRio.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Reads SvPw from the Password section of brilario.ini into a 64-character buffer. An
        /// absent key gives the empty default, which the refused-confirmation step relies on.
        /// </summary>
        static string SvPw()
        {
            StringBuilder sb = new StringBuilder(64);
            Program.GetPrivateProfileString("Password", "SvPw", "", sb, 64, "brilario.ini");
            return sb.ToString();
        }

        [Fact]
        public void SetSupervisorPasswordTile_IsPlacedBy_ModifyIcons_AndItsPasswordGatesTheNextStart()
        {
            Form1 f = Ui.Start();
            // Opens the icon editor, selects p2picbx_8 and confirms. The asserts below expect
            // LstPicbx[8] to be on panel0 and its slot stored as Loc8=8.
            Ui.Call(f, "picbxSub_Click", f, null);
            Control inner2 = Ui.Field<Control>(f, "innerPanel2");
            Ui.Call(f, "p2picbx_Click", inner2.Controls.OfType<PictureBox>().First(p => p.Name == "p2picbx_8"), null);
            Ui.Call(f, "lab_Confirm_Click", f, null);
            Control panel0 = Ui.Field<Control>(f, "panel0");
            Assert.Contains(Ui.Field<System.Collections.Generic.List<PictureBox>>(f, "LstPicbx")[8], panel0.Controls.OfType<PictureBox>());
            Assert.Equal("Set Supervisor Password", Ui.Field<Label>(f, "lab_SetSvPw").Text);
            Assert.Equal(8, Program.GetPrivateProfileInt("Panel_0", "Loc8", -1, "brilario.ini"));

            // A confirmation that differs is refused and writes nothing.
            Ui.AnswerDialog("secret", "other");
            // If the first answer leaves the dialog open with DialogResult still None, Ui hands it
            // this answer on a later tick. That cancels the dialog instead of leaving the test
            // blocked.
            Ui.Answers.Enqueue(dlg => dlg.DialogResult = DialogResult.Cancel);
            Ui.ClickTile(f, 8);
            Assert.Contains("Confirm password fail", Ui.Messages);
            Assert.Equal("", SvPw());
            Assert.False(Program.bSvPwEnable);
            // With matching entries the password is stored and bSvPwEnable is set, so the next
            // start has a password to ask for.
            Ui.AnswerDialog("secret", "secret");
            Ui.ClickTile(f, 8);
            Assert.Equal("secret", SvPw());
            Assert.True(Program.bSvPwEnable);
            f.Close();

            // At the next start a tile asks it first.
            f = Ui.Start(false);
            // Ui.Start(false) keeps the folder and calls Program.ReadSvPw, so SvPw=secret is read
            // again. A wrong entry must leave panel0 showing.
            Ui.AnswerDialog("wrong");
            Ui.Answers.Enqueue(dlg => dlg.DialogResult = DialogResult.Cancel);
            Ui.ClickTile(f, 0);
            Assert.Contains("Password incorrect", Ui.Messages);
            Assert.True(Ui.Field<Control>(f, "panel0").Visible);
            Ui.AnswerDialog("secret");
            Ui.ClickTile(f, 0);
            Assert.True(Ui.Field<Control>(f, "panel1").Visible);
            f.Close();
        }

        [Fact]
        public void Language_IsWritten_AndTheNextStartIsGerman()
        {
            Form1 f = Ui.Start();
            // The language dialog is answered by picking "ger" and clicking its btn_OK. The form
            // is then expected to be disposed.
            Ui.Answers.Enqueue(dlg =>
            {
                dlg.Controls.OfType<ComboBox>().First().SelectedItem = "ger";
                Ui.Field<Button>(dlg, "btn_OK").PerformClick();
            });
            Ui.Call(f, "picbx_cirbtn5_MouseClick", f, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(f.IsDisposed);
            StringBuilder sb = new StringBuilder(64);
            Program.GetPrivateProfileString("LangID", "ID", "", sb, 64, "brilario.ini");
            Assert.Equal("ger", sb.ToString());
            // restart.exe starts the program again, which logs anew.
            System.IO.File.Delete("Log.txt");
            // Log.txt was just deleted, so waiting up to 150 pumps of 100 ms (about 15 s) catches
            // the restarted process writing it anew. That process is then killed by its full path
            // so it stops holding the folder.
            for (int i = 0; i < 150 && !System.IO.File.Exists("Log.txt"); i++)
                Ui.Pump(100);
            Process.Start("pkill", "-f " + System.IO.Path.GetFullPath("brilaRio.exe")).WaitForExit();
            Assert.Contains("Form Loaded", System.IO.File.ReadAllText("Log.txt"));
            // A Form1 started in this process in the same folder reads LangID=ger and must show
            // the German captions.
            f = Ui.Start(false);
            Assert.Equal("Übertakten", Ui.Field<Label>(f, "lab_Ovrclk").Text);
            Assert.Equal("CMOS speichern", Ui.Field<Label>(f, "lab_save").Text);
            f.Close();
        }

        [Fact]
        public void Information_ShowsNameAndVersion()
        {
            Form1 f = Ui.Start();
            // texts stays null unless the dialog handler runs, so the Contains asserts fail if no
            // dialog opened.
            string[] texts = null;
            Ui.Answers.Enqueue(dlg =>
            {
                texts = dlg.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                dlg.DialogResult = DialogResult.OK;
            });
            Ui.Call(f, "picbx_cirbtn4_Click", f, null);
            Assert.Contains("brilaRio", texts);
            Assert.Contains("Version 1.0.0", texts);
            f.Close();
        }

        [Fact]
        public void ScrollBarDrag_ScrollsThePage()
        {
            Form1 f = Ui.Start();
            // Page 0 is expected to be long enough for the custom scrollbar to be visible.
            Ui.ClickTile(f, 0);
            CustomScrollbar bar = Ui.Field<CustomScrollbar>(f, "customScrollbar1");
            Panel inner = Ui.Field<Panel>(f, "innerPanel");
            Assert.True(bar.Visible);
            // A press at y=25, a drag to y=125 and a release must raise Value above 0.
            // innerPanel's AutoScrollPosition.Y must then equal -Value, since WinForms reports
            // scroll offsets as negative numbers.
            Ui.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 25, 0));
            Ui.Call(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 5, 125, 0));
            Ui.Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 125, 0));
            Assert.True(bar.Value > 0);
            Assert.Equal(-bar.Value, inner.AutoScrollPosition.Y);
            int down = bar.Value;
            // A press at y=3, above where the drag began, is expected to lower Value by exactly
            // SmallChange.
            Ui.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 3, 0));
            Assert.Equal(down - bar.SmallChange, bar.Value);
            f.Close();
        }
    }
}
