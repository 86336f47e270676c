using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace brilaRio
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// The GUID that starts the setup's HII package list in b.txt.
        /// </summary>
        static readonly byte[] HiiPkgListGuid = new Guid("A04A27F4-DF00-4D42-B552-39511302113D").ToByteArray();

        /// <summary>
        /// Runs a tool without a window and waits until it has ended, so its output files can be
        /// read right after.
        /// </summary>
        public void ShellRun(string file, string args)
        {
            Process p = new Process();
            p.StartInfo.FileName = System.IO.Path.GetFullPath(file);
            p.StartInfo.Arguments = args;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                p.Start();
                p.WaitForExit();
            }
            catch (Exception e)
            {
                logfile.wrLog(string.Format("ShellRun {0} {1} fail: {2}", file, args, e.Message));
            }
        }

        /// <summary>
        /// True when the package-list GUID stands at i; idx gets the list's 32-bit length after it.
        /// </summary>
        public bool CheckGUID(long i, ref uint idx, byte[] data)
        {
            if (i + 20 > data.Length)
                return false;
            for (int k = 0; k < 16; k++)
            {
                if (data[i + k] != HiiPkgListGuid[k])
                    return false;
            }
            idx = BitConverter.ToUInt32(data, (int)i + 16);
            return true;
        }

        /// <summary>
        /// True when the ASCII language tag "en-US" of the English string package stands at i.
        /// </summary>
        public bool CheckEngStr(long i, byte[] data)
        {
            byte[] tag = Encoding.ASCII.GetBytes("en-US");
            if (i + tag.Length > data.Length)
                return false;
            for (int k = 0; k < tag.Length; k++)
            {
                if (data[i + k] != tag[k])
                    return false;
            }
            return true;
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Stores the chosen value into the item the combo box shows, named "cmbx{node}_{TUID}",
        /// and marks it changed so that Save CMOS writes it. The change show_item makes itself
        /// is skipped.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCmbxInit)
            {
                bCmbxInit = false;
                return;
            }
            ComboBox cmbx = sender as ComboBox;
            cmbItem ci = cmbx.SelectedItem as cmbItem;
            if (ci == null)
                return;
            string name = cmbx.Name.Substring(cmbx.Name.IndexOf('_') + 1);
            ushort tuid = ushort.Parse(name);
            for (int i = 0; i < lstIT.Count; i++)
            {
                if (lstIT[i].TUID == tuid)
                {
                    DITEMTABLE item = lstIT[i];
                    item.Value = (uint)ci.id;
                    item.bChang = true;
                    lstIT[i] = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the sub-page of a frame label made by ShowNode. The page above it is pushed onto
        /// LstNode first, as Init_Panel1 does for a bookmarked page, so that Return goes there.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lab = sender as Label;
            switch (lab.Name)
            {
                case "lab_MITcs":
                case "lab_AdvFreqSet":
                case "lab_AdvMemSet":
                case "lab_AdvVoltSet":
                    LstNode.Add(257);
                    break;
                case "lab_AdvCPUFea":
                    LstNode.Add(270);
                    break;
                case "lab_ChaATmSet":
                case "lab_ChaBTmSet":
                case "lab_ChaCTmSet":
                case "lab_ChaDTmSet":
                    LstNode.Add(272);
                    break;
                case "lab_CpuInAvs":
                case "lab_DramInAvs":
                case "lab_3DPwrCtrl":
                case "lab_CpuCoreVoltCtrl":
                case "lab_DramVoltCtrl":
                case "lab_ChipVoltCtrl":
                    LstNode.Add(275);
                    break;
                default:
                    return;
            }
            switch (lab.Name)
            {
                case "lab_MITcs": MITcs_page(); break;
                case "lab_AdvFreqSet": AdvFreqSet_page(); break;
                case "lab_AdvMemSet": AdvMemSet_page(); break;
                case "lab_AdvCPUFea": AdvCPUFea_page(); break;
                case "lab_AdvVoltSet": AdvVoltSet_page(); break;
                case "lab_ChaATmSet": ChATmSet_page(); break;
                case "lab_ChaBTmSet": ChBTmSet_page(); break;
                case "lab_ChaCTmSet": ChCTmSet_page(); break;
                case "lab_ChaDTmSet": ChDTmSet_page(); break;
                case "lab_CpuInAvs": CpuInAvs_page(); break;
                case "lab_DramInAvs": DramInAvs_page(); break;
                case "lab_3DPwrCtrl": _3DPowerCtrl_page(); break;
                case "lab_CpuCoreVoltCtrl": CpuCoreVoltCtrl_page(); break;
                case "lab_DramVoltCtrl": DramVoltCtrl_page(); break;
                case "lab_ChipVoltCtrl": ChipVoltCtrl_page(); break;
            }
        }

        public void Enable_Bookmark(bool bEnable)
        {
            picbxDock.Enabled = bEnable;
            if (!bEnable)
                picbxDock.Image = Properties.Resources.bookmark_dis;
            else if (bDock)
                picbxDock.Image = Properties.Resources.bookmark_dwn;
            else
                picbxDock.Image = Properties.Resources.bookmark_nor;
        }

        public void Disable_RtrnBtn(bool bDisable)
        {
            picbxRtrn.Enabled = !bDisable;
            if (bDisable)
                picbxRtrn.Image = Properties.Resources.retn_dis;
            else
                picbxRtrn.Image = Properties.Resources.retn_nor;
        }

        public void ClearInnerPanel()
        {
            innerPanel.Controls.Clear();
            innerPanel.AutoScrollPosition = new Point(0, 0);
            outerPanel1.Width = org_width;
            customScrollbar1.Visible = false;
            idx0 = 0;
        }

        public void show_tlab()
        {
            tab_ovclk.Visible = true;
            tab_btdisk.Visible = true;
            tab_pcstau.Visible = true;
            tab_itghw.Visible = true;
            tab_pwrmang.Visible = true;
        }

        public void hide_tlab()
        {
            tab_ovclk.Visible = false;
            tab_btdisk.Visible = false;
            tab_pcstau.Visible = false;
            tab_itghw.Visible = false;
            tab_pwrmang.Visible = false;
        }

        /// <summary>
        /// Which of the control's own scroll bars show.
        /// </summary>
        public ScrollBars GetVisibleScrollbars(ScrollableControl ctl)
        {
            if (ctl.HorizontalScroll.Visible)
                return ctl.VerticalScroll.Visible ? ScrollBars.Both : ScrollBars.Horizontal;
            return ctl.VerticalScroll.Visible ? ScrollBars.Vertical : ScrollBars.None;
        }

        /// <summary>
        /// What every setting page does: sets PageNum, stops the refresh timers, lists the
        /// sub-page labels and the settings of the frame titled title.
        /// </summary>
        private void open_page(int num, string title)
        {
            ushort tuid = search_mainFramework(title, title.Length);
            PageNum = num;
            enable_t1(false);
            enable_t2(false);
            enable_t6(false);
            Enable_Bookmark(true);
            Disable_RtrnBtn(false);
            ClearInnerPanel();
            ChkDataReady();
            if (tuid != 99)
            {
                ShowNode(true, tuid);
                show_item(tuid, title);
                need_VScroll();
            }
        }

        public void BootDisk_page() { open_page(2, "BIOS Features"); }
        public void IntegHw_page() { open_page(4, "Integrated Peripherals"); }
        public void PwrManag_page() { open_page(5, "Power Management Setup"); }
        public void AdvFreqSet_page() { open_page(12, "Advanced Frequency Settings"); }
        public void AdvCPUFea_page() { open_page(121, "Advanced CPU Core Features"); }
        public void AdvMemSet_page() { open_page(13, "Advanced Memory Settings"); }
        public void ChATmSet_page() { open_page(131, "Channel A Timing Settings"); }
        public void ChBTmSet_page() { open_page(132, "Channel B Timing Settings"); }
        public void ChCTmSet_page() { open_page(133, "Channel C Timing Settings"); }
        public void ChDTmSet_page() { open_page(134, "Channel D Timing Settings"); }
        public void AdvVoltSet_page() { open_page(14, "Advanced Voltage Settings"); }
        public void CpuInAvs_page() { open_page(141, "CPU"); }
        public void DramInAvs_page() { open_page(142, "DRAM"); }
        public void _3DPowerCtrl_page() { open_page(143, "3D Power Control"); }
        public void CpuCoreVoltCtrl_page() { open_page(144, "CPU Core Voltage Control"); }
        public void DramVoltCtrl_page() { open_page(145, "DRAM Voltage Control"); }
        public void ChipVoltCtrl_page() { open_page(146, "Chipset Voltage Control"); }
        public void Miscs_page() { open_page(15, "Miscellaneous Settings"); }

        /// <summary>
        /// Adds a caption in the row idx0 of innerPanel, and the value label after it.
        /// </summary>
        private void add_reading(string caption, Label val)
        {
            Label lab = new Label();
            lab.TextAlign = ContentAlignment.MiddleLeft;
            lab.ForeColor = Color.GhostWhite;
            lab.BackColor = Color.FromArgb(0, Color.White);
            lab.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lab.Size = new Size(225, 20);
            lab.Location = new Point(0, idx0 * 35);
            lab.Text = GetMultiLangString(caption);
            innerPanel.Controls.Add(lab);
            if (val != null)
            {
                val.Location = new Point(230, idx0 * 35);
                innerPanel.Controls.Add(val);
            }
            idx0++;
        }

        /// <summary>
        /// Adds a small value label, filled by a timer or a helper that finds it by name.
        /// </summary>
        private void add_value_label(string name, int x, int y, int width)
        {
            Label lab = new Label();
            lab.ForeColor = Color.GhostWhite;
            lab.BackColor = Color.FromArgb(0, Color.White);
            lab.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lab.Size = new Size(width, 20);
            lab.Location = new Point(x, y);
            lab.Name = name;
            lab.Text = "-";
            innerPanel.Controls.Add(lab);
        }

        /// <summary>
        /// The page's settings, then the PC health readings that delg_PcHealth refreshes on t2.
        /// </summary>
        public void PCHealth_page()
        {
            open_page(3, "PC Health Status");
            idx0++;
            add_reading("Current System Temperature", val_CurSysT);
            add_reading("Current CPU Temperature", val_CpuT);
            add_reading("Current CPU FAN Speed", val_CurCpuF);
            add_reading("Current POWER FAN Speed", val_CurPwrF);
            add_reading("Current SYSTEM FAN1 Speed", val_CurSysF1);
            add_reading("Current SYSTEM FAN2 Speed", val_CurSysF2);
            add_reading("Current SYSTEM FAN3 Speed", val_CurSysF3);
            add_reading("Current SYSTEM FAN4 Speed", val_CurSysF4);
            add_reading("Current SYSTEM FAN5 Speed", val_CurSysF5);
            add_reading("Vcore", val_Vcore);
            if (cpuType == CPU_TYPE.AMD)
                add_reading("DRAM Voltage", val_dramV);
            delg_PcHealth();
            need_VScroll();
            enable_t2(true);
        }

        /// <summary>
        /// Adds one row of numCore labels named prefix0.. after its caption; t6 fills them.
        /// </summary>
        private void add_core_row(string caption, string prefix)
        {
            for (int i = 0; i < numCore; i++)
                add_value_label(string.Format("{0}{1}", prefix, i), 230 + i * 55, idx0 * 35, 50);
            add_reading(caption, null);
        }

        /// <summary>
        /// The M.I.T. Current Status dashboard: CPU information, per-core frequencies and
        /// temperatures (t6), the memory slots, and the readings of ShowInfo2 (t1).
        /// </summary>
        public void MITcs_page()
        {
            open_page(11, "M.I.T. Current Status");
            ShowInfo1();
            add_core_row("Turbo Frequency(MHz)", "tcore");
            add_core_row("Non-Turbo Frequency(MHz)", "ntcore");
            add_core_row("Core Temperature(°C)", "ct");
            GetNumOfMemSlot();
            for (int i = 0; i < numMemSlot; i++)
                add_value_label(string.Format("ds{0}", i), 230 + (i % 2) * 115, (idx0 + i / 2) * 35, 100);
            add_reading("DIMM Slot(MB)", null);
            idx0 += (numMemSlot - 1) / 2;
            ShowInfo2();
            ShowDramOnSlot();
            delg_ShwCpuFreqAndTemp();
            delg_ShwMITcs();
            need_VScroll();
            enable_t1(true);
            enable_t6(true);
        }
    }
}
