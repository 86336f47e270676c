/*
 * Checks that settings pages show values read from firmware/setup.txt and firmware/device.ini. It
 * also checks that Save writes changed choices back into setup.txt, and that live readings follow
 * device.ini on later timer ticks. Several tests rewrite those files in the test's own folder and
 * restart with Ui.Start(false), so the next Form1 reads the edited data. OpenAdvFreq is the shared
 * path to the frequency page: tile 0, then the lab_AdvFreqSet frame label.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace brilaRio.Tests
{
    public class FirmwareTests
    {
        static void OpenAdvFreq(Form1 f)
        {
            Ui.ClickTile(f, 0);
            // First throws if page 0 has no label of that name, so a renamed label fails here
            // rather than at a later assert.
            Label lab = Ui.Field<Control>(f, "innerPanel").Controls.OfType<Label>().First(l => l.Name == "lab_AdvFreqSet");
            Ui.Call(f, "label_Click", lab, null);
        }

        [Fact]
        public void Settings_ShowCurrentValuesAndRanges()
        {
            Form1 f = Ui.Start();
            OpenAdvFreq(f);
            // Ui.Combo returns the control right after the caption label, so these rows must keep
            // their label-then-combo order on innerPanel.
            ComboBox ratio = Ui.Combo(f, "CPU Clock Ratio");
            Assert.Equal("Auto", ratio.Text);
            Assert.Equal(7, ratio.Items.Count);
            ComboBox bclk = Ui.Combo(f, "BCLK/DMI/PEG Frequency");
            Assert.Equal("Auto", bclk.Text);
            Assert.Equal("90.000", bclk.Items[1].ToString());
            Assert.Equal("105.000", bclk.Items[bclk.Items.Count - 1].ToString());
            f.Close();
            // A one-value range takes an id of its own, so the range after it keeps its ids.
            string dev = Path.Combine("firmware", "device.ini"), setup = Path.Combine("firmware", "setup.txt");
            // Replaces token 0039's single range text with two ranges, 0-0-0 and then 1-1-15.
            File.WriteAllText(dev, File.ReadAllText(dev).Replace("0039=0 0 0-1-15", "0039=0 0 0-0-0 1-1-15"));
            // Changes the stored Value of the entry whose header ends in =04E from 00 to 03. The
            // page should then show 3 only if the ids after the one-value range are unchanged.
            File.WriteAllText(setup, File.ReadAllText(setup).Replace("=04E\nWidth\t=01\nBIOS Default =00\nValue\t=00", "=04E\nWidth\t=01\nBIOS Default =00\nValue\t=03"));
            f = Ui.Start(false);
            Ui.ClickTile(f, 1);
            Assert.Equal("3", Ui.Combo(f, "Delay For HDD (Secs)").Text);
            f.Close();
        }

        [Fact]
        public void ChangedSetting_IsSavedToFirmware_AndShownAtNextStart()
        {
            Form1 f = Ui.Start();
            OpenAdvFreq(f);
            // The asserts after the restart expect entries 3 and 2 to read 37 and 90.100. They
            // also expect setup.txt to carry the star on the [03]37 option.
            Ui.Combo(f, "CPU Clock Ratio").SelectedIndex = 3;
            Ui.Combo(f, "BCLK/DMI/PEG Frequency").SelectedIndex = 2;
            // The save confirmation is answered with OK and no text.
            Ui.AnswerDialog();
            Ui.Call(f, "labSave_MouseUp", f, null);
            Assert.Contains("Save CMOS success", Ui.Messages);
            f.Close();
            string setup = File.ReadAllText(Path.Combine("firmware", "setup.txt"));
            Assert.Contains("*[03]37", setup);
            f = Ui.Start(false);
            OpenAdvFreq(f);
            Assert.Equal("37", Ui.Combo(f, "CPU Clock Ratio").Text);
            Assert.Equal("90.100", Ui.Combo(f, "BCLK/DMI/PEG Frequency").Text);
            f.Close();
        }

        [Fact]
        public void CpuPll_IsSavedThroughItsToken()
        {
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 0);
            Control inner = Ui.Field<Control>(f, "innerPanel");
            // CPU PLL is on a sub-page reached through the voltage frame label and then
            // lab_CpuInAvs.
            Ui.Call(f, "label_Click", inner.Controls.OfType<Label>().First(l => l.Name == "lab_AdvVoltSet"), null);
            Ui.Call(f, "label_Click", inner.Controls.OfType<Label>().First(l => l.Name == "lab_CpuInAvs"), null);
            Ui.Combo(f, "CPU PLL").SelectedIndex = 3;
            Ui.AnswerDialog();
            Ui.Call(f, "labSave_MouseUp", f, null);
            f.Close();
            // The regex finds the CPU PLL question and expects, four lines further on, a Value
            // line of 0003 for the chosen index 3.
            Assert.Matches(new Regex(@"Setup Question\t= CPU PLL\n(.*\n){4}Value\t=0003"), File.ReadAllText(Path.Combine("firmware", "setup.txt")));
        }

        [Fact]
        public void LoadOptimizedDefaults_MarksChangedItems_AndSaveWritesThem()
        {
            Form1 f = Ui.Start();
            // Ui gives a message box only an answer built by AnswerMessage. This OK is used on the
            // load-defaults question and is not taken by a later dialog.
            Ui.AnswerMessage(DialogResult.OK);
            Ui.ClickTile(f, 7);
            Assert.Contains("Do you want to load default value to CMOS now ?", Ui.Messages);
            // lstIT is the form's item table. After loading defaults, Isochronous Support must be
            // flagged bChang with Value 0, while Quick Boot must stay unflagged.
            var items = Ui.Field<System.Collections.Generic.List<DITEMTABLE>>(f, "lstIT");
            DITEMTABLE misc = items.First(i => i.Desc == "Isochronous Support");
            Assert.True(misc.bChang);
            Assert.Equal(0u, misc.Value);
            Assert.False(items.First(i => i.Desc == "Quick Boot").bChang);
            Ui.AnswerDialog();
            Ui.Call(f, "labSave_MouseUp", f, null);
            f.Close();
            string setup = File.ReadAllText(Path.Combine("firmware", "setup.txt"));
            // Save must put the star on [00]Disabled of the question just before "Form Set:
            // System" in setup.txt.
            Assert.Contains("Options\t=*[00]Disabled\t// Move \"*\" to the desired Option\n\t [01]Enabled\n\nForm Set: System", setup);
        }

        [Fact]
        public void Readings_FollowTheDevice_AtTheNextTimerTick()
        {
            Form1 f = Ui.Start();
            Ui.ClickTile(f, 0);
            Control inner = Ui.Field<Control>(f, "innerPanel");
            Ui.Call(f, "label_Click", inner.Controls.OfType<Label>().First(l => l.Name == "lab_MITcs"), null);
            // Initial readings are the values device.ini holds as copied into the test folder.
            Assert.Equal("3900", inner.Controls["tcore0"].Text);
            Assert.Equal("42", inner.Controls["ct3"].Text);
            Assert.Equal("Kingston 4096", inner.Controls["ds1"].Text);
            Assert.Equal("-", inner.Controls["ds2"].Text);
            Assert.Contains("Intel(R) Core(TM) i7-3770K CPU @ 3.50GHz", Ui.Rows(f));
            Assert.Equal("45 °C", Ui.Field<Label>(f, "val_CpuT").Text);
            string dev = Path.Combine("firmware", "device.ini");
            // Edits the turbo, temperature and CPU fan values. Pumping for 2600 ms is expected to
            // cover at least one refresh tick.
            File.WriteAllText(dev, File.ReadAllText(dev).Replace("Turbo=3900", "Turbo=4100").Replace("Temp=45", "Temp=61")
                                                     .Replace("CPU Fan:1534", "CPU Fan:2000"));
            Ui.Pump(2600);
            Assert.Equal("4100", inner.Controls["tcore0"].Text);
            Assert.Equal("61 °C", Ui.Field<Label>(f, "val_CpuT").Text);
            // Fan and system readings are on the tab opened through tab_pcstau.
            Ui.Call(f, "tlab_Click", Ui.Field<Label>(f, "tab_pcstau"), null);
            Assert.Equal("2000 RPM", Ui.Field<Label>(f, "val_CurCpuF").Text);
            File.WriteAllText(dev, File.ReadAllText(dev).Replace("CPU Fan:2000", "CPU Fan:2500").Replace("SysTemp=33", "SysTemp=38"));
            Ui.Pump(2600);
            Assert.Equal("2500 RPM", Ui.Field<Label>(f, "val_CurCpuF").Text);
            Assert.Equal("38 °C", Ui.Field<Label>(f, "val_CurSysT").Text);
            Assert.Equal("902 RPM", Ui.Field<Label>(f, "val_CurSysF1").Text);
            // A fan name with no value after it reads 0 RPM and ends the fan text.
            File.WriteAllText(dev, File.ReadAllText(dev).Replace("System Fan 2:812 RPM:", "System Fan 2:"));
            // delg_PcHealth runs on a background thread with a 5 s Join. A refresh that doesn't
            // return then fails the Join assert instead of hanging the run, and IsBackground lets
            // the process exit anyway.
            Thread refresh = new Thread(() => Ui.Call(f, "delg_PcHealth")) { IsBackground = true };
            refresh.Start();
            Assert.True(refresh.Join(5000));
            Assert.Equal("0 RPM", Ui.Field<Label>(f, "val_CurSysF2").Text);
            f.Close();
        }
    }
}
