/*
 * Builds the form's three main panels and a few helpers they use. Init_p0Picbx fills LstPicbx with
 * nine picture-box buttons. Init_Panel0 then reads from the ini file which buttons go in which
 * slots of panel0, and records the result in aryLocBtn and Program.aryBtnUsed. Init_Panel2 reads
 * Program.aryBtnUsed to tick its nine check boxes, so Init_Panel0 must run first for the ticks to
 * match the placement. Init_Panel1 nests innerPanel in panel1, picks a start page from PageNum and
 * decides whether panel1 or panel0 is shown. ShowInfo1 and ShowInfo2 stack caption and value rows
 * in innerPanel through the shared row counter idx0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using brilaRio.Properties;
using CustomControls;

namespace brilaRio
{
    public partial class Form1 : Form, IMessageFilter
    {

        /// <summary>
        /// Returns the flag that Program.IsWow64Process reports for the current process handle.
        /// When that call returns false, it throws a parameterless Win32Exception, which takes the
        /// last Win32 error code.
        /// </summary>
        public bool Is_64bit_OS()
        {
            Process currentProcess = Process.GetCurrentProcess();
            IntPtr handle = currentProcess.Handle;
            bool flag;
            if (!Program.IsWow64Process(handle, out flag))
            {
                throw new Win32Exception();
            }
            return flag;
        }
        /// <summary>
        /// Adds three caption and value rows to innerPanel, starting at row idx0. idx0 goes up by
        /// one per row, so rows added later, for example by ShowInfo2, stack below these.
        /// </summary>
        public void ShowInfo1()
        {
            for (int i = 0; i < 3; i++)
            {
                var label = new Label();
                var label2 = new Label();
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.ForeColor = Color.GhostWhite;
                // An alpha of 0 makes the back colour fully transparent, so the parent's
                // background shows through the label.
                label.BackColor = Color.FromArgb(0, Color.White);
                label.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label2.TextAlign = ContentAlignment.MiddleLeft;
                label2.ForeColor = Color.GhostWhite;
                label2.BackColor = Color.FromArgb(0, Color.White);
                label2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

                label.Size = new Size(130, 20);
                // Each row is 35 px tall, so y is idx0 × 35. With idx0 at 2, this row sits at y
                // 70.
                label.Location = new Point(0, this.idx0 * 35);
                switch (i)
                {
                    case 0:
                        label.Text = GetMultiLangString("CPU Name");
                        break;
                    case 1:
                        // This caption does not go through GetMultiLangString, so it reads the
                        // same in every language.
                        label.Text = "CPUID";
                        break;
                    case 2:
                        label.Text = GetMultiLangString("Update Revision");
                        break;
                }
                label2.Size = new Size(260, 20);
                // The value column starts at x 170, leaving a 40 px gap after the 130 px caption.
                label2.Location = new Point(170, this.idx0 * 35);
                switch (i)
                {
                    case 0:
                        label2.Text = call_sean_func(21);
                        break;
                    case 1:
                        {
                            label2.Text = call_sean_func(22);
                            // Drops the first 10 characters of the returned text, so a
                            // 14-character result keeps its last 4. Text shorter than 10
                            // characters makes Substring throw ArgumentOutOfRangeException.
                            label2.Text = label2.Text.Substring(10);
                            break;
                        }
                    case 2:
                        {
                            // The StringBuilder, with capacity BUFSIZE, is the output buffer that
                            // pfGBFunc writes into. The call's return value is not checked, so the
                            // label shows whatever the buffer holds, which is empty if nothing was
                            // written.
                            StringBuilder tVal = new StringBuilder(BUFSIZE);
                            Program.pfGBFunc(6, 0, tVal, IntPtr.Zero);
                            label2.Text = tVal.ToString();
                            break;
                        }
                }
                this.innerPanel.Controls.Add(label);
                this.innerPanel.Controls.Add(label2);
                this.idx0++;
            }
        }
        /// <summary>
        /// Adds three more rows in a 12 pt font with the value column at x 250. The captions are
        /// built here with fixed English text. The values are the fields val_TotMemSize, val_CpuT
        /// and val_Vcore, so other methods such as delg_ShwMITcs can update them later. Only
        /// val_TotMemSize gets a font here; the other two keep the font they already have.
        /// </summary>
        public void ShowInfo2()
        {
            var label = new Label();
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.ForeColor = Color.GhostWhite;
            label.BackColor = Color.FromArgb(0, Color.White);
            label.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.Size = new Size(170, 20);
            label.Location = new Point(0, this.idx0 * 35);
            label.Name = "lab_TotMemSize";
            label.Text = "Total Memory Size";
            this.val_TotMemSize.Location = new Point(250, this.idx0 * 35);
            this.val_TotMemSize.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.innerPanel.Controls.Add(label);
            this.innerPanel.Controls.Add(this.val_TotMemSize);
            this.idx0++;

            var label2 = new Label();
            label2.TextAlign = ContentAlignment.MiddleLeft;
            label2.ForeColor = Color.GhostWhite;
            label2.BackColor = Color.FromArgb(0, Color.White);
            label2.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Size = new Size(170, 20);
            label2.Location = new Point(0, this.idx0 * 35);
            label2.Name = "lab_CpuT";
            label2.Text = "CPU Temperature";
            this.val_CpuT.Location = new Point(250, this.idx0 * 35);
            this.innerPanel.Controls.Add(label2);
            this.innerPanel.Controls.Add(this.val_CpuT);
            this.idx0++;

            var label3 = new Label();
            label3.TextAlign = ContentAlignment.MiddleLeft;
            label3.ForeColor = Color.GhostWhite;
            label3.BackColor = Color.FromArgb(0, Color.White);
            label3.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Size = new Size(170, 20);
            label3.Location = new Point(0, this.idx0 * 35);
            label3.Name = "lab_Vcore";
            label3.Text = "Vcore";
            this.val_Vcore.Location = new Point(250, this.idx0 * 35);
            this.innerPanel.Controls.Add(label3);
            this.innerPanel.Controls.Add(this.val_Vcore);
            this.idx0++;
        }
        /// <summary>
        /// The order of LstPicbx fixes the button number: p0pcbx{n} is button n and shows
        /// LstBmp[n], so LstBmp needs at least nine images. The 97 × 96 size matches the hit box
        /// in delg_retPos.
        /// </summary>
        public void Init_p0Picbx()
        {
            this.LstPicbx.Add(this.p0pcbx0);
            this.LstPicbx.Add(this.p0pcbx1);
            this.LstPicbx.Add(this.p0pcbx2);
            this.LstPicbx.Add(this.p0pcbx3);
            this.LstPicbx.Add(this.p0pcbx4);
            this.LstPicbx.Add(this.p0pcbx5);
            this.LstPicbx.Add(this.p0pcbx6);
            this.LstPicbx.Add(this.p0pcbx7);
            this.LstPicbx.Add(this.p0pcbx8);
            // Each box is named p0picbx{i}, the form FindInControls searches for. All nine boxes
            // share one set of mouse handlers.
            for (int i = 0; i < this.LstPicbx.Count; i++)
            {
                PictureBox pb = this.LstPicbx[i];
                pb.Name = string.Format("p0picbx{0}", i);
                pb.BackColor = Color.Transparent;
                pb.Image = this.LstBmp[i];
                pb.Size = new Size(97, 96);
                pb.MouseEnter += new EventHandler(this.p0picbx_MouseEnter);
                pb.MouseLeave += new EventHandler(this.p0picbx_MouseLeave);
                pb.MouseDown += new MouseEventHandler(this.p0picbx_MouseDown);
                pb.MouseMove += new MouseEventHandler(this.p0picbx_MouseMove);
                pb.MouseUp += new MouseEventHandler(this.p0picbx_MouseUp);
            }
        }
        /// <summary>
        /// iPos is the slot in aryPnt, and iBtnNum is the button whose caption goes there. The
        /// caption sits 102 px below the slot's top edge, just under the 96 px tall button.
        /// Values outside 0–8 place no caption.
        /// </summary>
        public void SetLabelPos(int iPos, int iBtnNum)
        {
            // aryPnt[iPos] throws if iPos is outside the array. Point is a struct, so changing
            // pos.Y leaves the slot in aryPnt unchanged. A slot at (10, 20) puts its caption at
            // (10, 122).
            Point pos = this.aryPnt[iPos];
            pos.Y = pos.Y + 102;
            // Each case does the same four steps for its own caption label: position, localized
            // text, make visible, add to panel0.
            switch (iBtnNum)
            {
                case 0:
                    this.lab_Ovrclk.Location = pos;
                    this.lab_Ovrclk.Text = GetMultiLangString("Overclock");
                    this.lab_Ovrclk.Visible = true;
                    this.panel0.Controls.Add(this.lab_Ovrclk);
                    break;
                case 1:
                    this.lab_Btdisk.Location = pos;
                    this.lab_Btdisk.Text = GetMultiLangString("Boot Disk");
                    this.lab_Btdisk.Visible = true;
                    this.panel0.Controls.Add(this.lab_Btdisk);
                    break;
                case 2:
                    this.lab_Qukboost.Location = pos;
                    this.lab_Qukboost.Text = GetMultiLangString("Quick Boost");
                    this.lab_Qukboost.Visible = true;
                    this.panel0.Controls.Add(this.lab_Qukboost);
                    break;
                case 3:
                    this.lab_Pcstau.Location = pos;
                    this.lab_Pcstau.Text = GetMultiLangString("PC Status");
                    this.lab_Pcstau.Visible = true;
                    this.panel0.Controls.Add(this.lab_Pcstau);
                    break;
                case 4:
                    this.lab_atBios.Location = pos;
                    this.lab_atBios.Text = GetMultiLangString("@BIOS");
                    this.lab_atBios.Visible = true;
                    this.panel0.Controls.Add(this.lab_atBios);
                    break;
                case 5:
                    this.lab_Inghw.Location = pos;
                    this.lab_Inghw.Text = GetMultiLangString("Integrated Hardware");
                    this.lab_Inghw.Visible = true;
                    this.panel0.Controls.Add(this.lab_Inghw);
                    break;
                case 6:
                    this.lab_PwrMang.Location = pos;
                    this.lab_PwrMang.Text = GetMultiLangString("Power Management");
                    this.lab_PwrMang.Visible = true;
                    this.panel0.Controls.Add(this.lab_PwrMang);
                    break;
                case 7:
                    this.lab_LdDef.Location = pos;
                    this.lab_LdDef.Text = GetMultiLangString("Load Optimized Defaults");
                    this.lab_LdDef.Visible = true;
                    this.panel0.Controls.Add(this.lab_LdDef);
                    break;
                case 8:
                    this.lab_SetSvPw.Location = pos;
                    this.lab_SetSvPw.Text = GetMultiLangString("Set Supervisor Password");
                    this.lab_SetSvPw.Visible = true;
                    this.panel0.Controls.Add(this.lab_SetSvPw);
                    break;
            }
        }
        /// <summary>
        /// Sets up panel0, hidden, and places the main menu buttons from the Panel_0 ini section.
        /// LstPicbx must already hold the nine boxes, and aryPnt must have at least numBtn slots.
        /// For example, numBtn=2, Loc0=3 and Loc1=0 put button 3 (PC Status) in slot 0 and button 0
        /// (Overclock) in slot 1.
        /// </summary>
        public void Init_Panel0()
        {
            this.panel0.BackColor = Color.FromArgb(0, Color.White);
            this.panel0.Location = new Point(44, 102);
            this.panel0.Size = new Size(714, 328);
            // panel0 stays hidden here; Init_Panel1 decides whether panel0 or panel1 is shown.
            this.panel0.Visible = false;
            this.Controls.Add(this.panel0);
            // numBtn reads as -1 when the key is absent, and then no main menu buttons are placed.
            // Loc0 through Loc{numBtn-1} give, slot by slot, which of the nine buttons sits in
            // that slot.
            Program.num_of_btn = Program.GetPrivateProfileInt("Panel_0", "numBtn", -1, Program.inifile);
            // Any value other than -1 that is 0 or less makes the loop run zero times, so no
            // buttons are placed either.
            if (Program.num_of_btn != -1)
            {
                for (int i = 0; i < Program.num_of_btn; i++)
                {
                    string key = string.Format("Loc{0}", i);
                    // A missing LocN reads as -1, and LstPicbx[-1] throws
                    // ArgumentOutOfRangeException. A value above 8 throws the same way.
                    int idx = Program.GetPrivateProfileInt("Panel_0", key, -1, Program.inifile);
                    // If two LocN keys name the same button, that one box and its caption end up
                    // at the later slot's position, while aryLocBtn records the button for both
                    // slots.
                    PictureBox pb = this.LstPicbx[idx];
                    // The placed box is renamed from p0picbx{idx} to mainBtn{idx}.
                    pb.Name = string.Format("mainBtn{0}", idx);
                    // Init_Panel2 reads this flag to tick the matching check box.
                    Program.aryBtnUsed[idx] = true;
                    pb.Location = this.aryPnt[i];
                    // aryLocBtn maps slot to button, the opposite direction of LocN being read by
                    // slot.
                    this.aryLocBtn[i] = idx;
                    this.SetLabelPos(i, idx);
                    this.panel0.Controls.Add(pb);
                }
            }
        }
        /// <summary>
        /// Builds panel1 with customScrollbar1 and the nesting outerPanel1 → innerPanel, then fills
        /// innerPanel with the start page picked by PageNum. Last, it shows either panel1 or
        /// panel0, depending on bDock and the supervisor password.
        /// </summary>
        public void Init_Panel1()
        {
            this.panel1.BackColor = Color.FromArgb(0, Color.White);
            this.panel1.Location = new Point(193, 134);
            this.panel1.Size = new Size(511, 320);
            this.panel1.Visible = false;
            this.Controls.Add(this.panel1);
            this.panel1.Controls.Add(this.customScrollbar1);

            this.outerPanel1.BackColor = Color.FromArgb(0, Color.White);
            this.outerPanel1.Location = new Point(12, 12);
            this.outerPanel1.Size = new Size(486, 296);
            this.panel1.Controls.Add(this.outerPanel1);

            this.innerPanel.BackColor = Color.Transparent;
            this.innerPanel.Location = new Point(0, 0);
            this.innerPanel.Size = new Size(486, 296);
            // AutoScroll lets innerPanel scroll rows that a page adds beyond its 296 px height.
            this.innerPanel.AutoScroll = true;
            this.innerPanel.Scroll += new ScrollEventHandler(this.innerPanel_Scroll);
            this.innerPanel.Click += new EventHandler(this.innerPanel_Click);
            this.innerPanel.MouseWheel += new MouseEventHandler(this.innerPanel_MouseWheel);
            this.outerPanel1.Controls.Add(this.innerPanel);
            // Both widths are read after outerPanel1 gets its size, so org_width is 486 and
            // shwbarwidth is 466, 20 px narrower.
            this.org_width = this.outerPanel1.Width;
            this.shwbarwidth = this.outerPanel1.Width - 20;

            // PageNum picks the start page, and LstNode holds the node path to it with the root
            // 512 first. Codes 1–5 open a top-level tab page. Codes 11–15 open pages one level
            // down under 257. The three-digit codes add a third node, and they begin with the code
            // of the page above them: 121 under 12, 131–134 under 13, 141–146 under 14. Every code
            // from 11 up belongs to the overclock tab, so it presses tlabPressed[0].
            switch (this.PageNum)
            {
                case 1:
                    this.LstNode.Add(512);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ovrclk_page();
                    break;
                case 2:
                    this.LstNode.Add(512);
                    this.tlabPressed[1] = true;
                    this.panel1.BackgroundImage = Resources.p3bk2;
                    this.tab_btdisk.Image = Resources.tab_dwn;
                    this.BootDisk_page();
                    break;
                case 3:
                    this.LstNode.Add(512);
                    this.tlabPressed[2] = true;
                    this.panel1.BackgroundImage = Resources.p3bk3;
                    this.tab_pcstau.Image = Resources.tab_dwn;
                    this.PCHealth_page();
                    break;
                case 4:
                    this.LstNode.Add(512);
                    this.tlabPressed[3] = true;
                    this.panel1.BackgroundImage = Resources.p3bk4;
                    this.tab_itghw.Image = Resources.tab_dwn;
                    this.IntegHw_page();
                    break;
                case 5:
                    this.LstNode.Add(512);
                    this.tlabPressed[4] = true;
                    this.panel1.BackgroundImage = Resources.p3bk5;
                    this.tab_pwrmang.Image = Resources.tab_dwn;
                    this.PwrManag_page();
                    break;
                case 11:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.MITcs_page();
                    break;
                case 12:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.AdvFreqSet_page();
                    break;
                case 121:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(270);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.AdvCPUFea_page();
                    break;
                case 13:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.AdvMemSet_page();
                    break;
                case 131:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(272);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ChATmSet_page();
                    break;
                case 132:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(272);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ChBTmSet_page();
                    break;
                case 133:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(272);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ChCTmSet_page();
                    break;
                case 134:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(272);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ChDTmSet_page();
                    break;
                case 14:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.AdvVoltSet_page();
                    break;
                case 141:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.CpuInAvs_page();
                    break;
                case 142:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.DramInAvs_page();
                    break;
                case 143:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this._3DPowerCtrl_page();
                    break;
                case 144:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.CpuCoreVoltCtrl_page();
                    break;
                case 145:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.DramVoltCtrl_page();
                    break;
                case 146:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.LstNode.Add(275);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ChipVoltCtrl_page();
                    break;
                case 15:
                    this.LstNode.Add(512);
                    this.LstNode.Add(257);
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.Miscs_page();
                    break;
                // Any other PageNum, 0 included, opens the overclock page as case 1 does but adds
                // nothing to LstNode. It then calls enable_t1(false) and Enable_Bookmark(false)
                // and sets PageNum to -1, so the enable_iconBtn call below is skipped.
                default:
                    this.tlabPressed[0] = true;
                    this.panel1.BackgroundImage = Resources.p3bk1;
                    this.tab_ovclk.Image = Resources.tab_dwn;
                    this.ovrclk_page();
                    this.enable_t1(false);
                    this.PageNum = -1;
                    this.Enable_Bookmark(false);
                    break;
            }
            // Runs after the page method, so it sees the rows that page just added to innerPanel.
            this.need_VScroll();
            if (this.PageNum != -1)
            {
                this.enable_iconBtn(true);
            }
            // With bDock set, panel1 opens directly, behind a password dialog if
            // Program.bSvPwEnable is true. Without bDock, the main menu panel0 is shown.
            if (this.bDock)
            {
                if (Program.bSvPwEnable)
                {
                    var pwf = new InpPwForm();
                    // Only DialogResult.OK opens panel1. Any other result, such as closing the
                    // dialog, falls back to panel0.
                    if (pwf.ShowDialog() == DialogResult.OK)
                    {
                        this.show_tlab();
                        this.panel1.Visible = true;
                    }
                    else
                    {
                        this.panel0.Visible = true;
                        this.panel1.Visible = false;
                    }
                }
                else
                {
                    this.show_tlab();
                    this.panel1.Visible = true;
                }
            }
            else
            {
                this.panel0.Visible = true;
                this.panel1.Visible = false;
            }
            this.Controls.Add(this.panel1);
        }
        /// <summary>
        /// Builds panel2: a Confirm button and a scrollable list of the nine main menu buttons,
        /// each row with a check box. innerPanel2 sits inside the double-buffered panel dbf and is
        /// driven by customScrollbar2, which is set from the list's height once every row has been
        /// added.
        /// </summary>
        public void Init_Panel2()
        {
            this.panel2.BackColor = Color.FromArgb(0, Color.White);
            this.panel2.BackgroundImage = Resources.bk2;
            this.panel2.Location = new Point(110, 130);
            this.panel2.Size = new Size(583, 320);
            this.panel2.Visible = false;
            this.Controls.Add(this.panel2);
            this.panel2.Controls.Add(this.customScrollbar2);

            var lab_Confirm = new Label();
            lab_Confirm.BackColor = Color.FromArgb(0, Color.White);
            lab_Confirm.Location = new Point(434, 278);
            lab_Confirm.Size = new Size(113, 34);
            lab_Confirm.Cursor = Cursors.Hand;
            lab_Confirm.Image = Resources.Confirm_nor;
            lab_Confirm.TextAlign = ContentAlignment.MiddleCenter;
            lab_Confirm.ForeColor = Color.SlateGray;
            lab_Confirm.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lab_Confirm.Text = GetMultiLangString("Confirm");
            // Confirm gets separate down, up and click handlers, all on the same label.
            lab_Confirm.MouseDown += new MouseEventHandler(this.lab_Confirm_MouseDown);
            lab_Confirm.MouseUp += new MouseEventHandler(this.lab_Confirm_MouseUp);
            lab_Confirm.Click += new EventHandler(this.lab_Confirm_Click);
            this.panel2.Controls.Add(lab_Confirm);

            var dbf = new DoubleBufferPanel();
            dbf.BackColor = Color.FromArgb(0, Color.White);
            dbf.Location = new Point(19, 15);
            dbf.Size = new Size(520, 254);
            this.panel2.Controls.Add(dbf);

            this.innerPanel2.BackColor = Color.FromArgb(0, 22, 74);
            this.innerPanel2.Location = new Point(2, 2);
            // innerPanel2 is placed at (2, 2) with size 536 × 270, so it ends at 538 × 272 inside
            // the 520 × 254 dbf. dbf clips its right and bottom 18 px, where its own scroll bars
            // would appear.
            this.innerPanel2.Size = new Size(536, 270);
            this.innerPanel2.AutoScroll = true;
            // innerPanel2 shares innerPanel_Scroll with innerPanel in panel1.
            this.innerPanel2.Scroll += new ScrollEventHandler(this.innerPanel_Scroll);
            this.innerPanel2.Click += new EventHandler(this.innerPanel2_Click);
            this.innerPanel2.MouseWheel += new MouseEventHandler(this.innerPanel2_MouseWheel);
            dbf.Controls.Add(this.innerPanel2);

            // Nine rows, one per main menu button, 38 px apart. A ticked box means
            // Init_Panel0 placed that button.
            for (int i = 0; i < 9; i++)
            {
                var pcbx0 = new PictureBox();
                pcbx0.BackColor = Color.FromArgb(0, Color.White);
                // Rows are 38 px apart and 33 px tall, so the last row (i = 8) ends at 8 × 38 + 33
                // = 337 px. That is more than innerPanel2's 270 px height, so the list scrolls.
                pcbx0.Location = new Point(4, i * 38);
                pcbx0.Size = new Size(36, 33);
                pcbx0.Cursor = Cursors.Hand;
                if (Program.aryBtnUsed[i])
                {
                    pcbx0.Image = Resources.chked;
                }
                else
                {
                    pcbx0.Image = Resources.uncheck;
                }
                // The name carries the row index, which is also the button number used in LstPicbx
                // and aryBtnUsed.
                pcbx0.Name = string.Format("p2picbx_{0}", i);
                pcbx0.Click += new EventHandler(this.p2picbx_Click);

                var label0 = new Label();
                label0.BackColor = Color.FromArgb(0, Color.White);
                label0.Location = new Point(44, i * 38);
                label0.Size = new Size(483, 33);
                label0.Image = Resources.bar2;
                label0.TextAlign = ContentAlignment.MiddleCenter;
                label0.ForeColor = Color.WhiteSmoke;
                label0.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
                label0.Click += new EventHandler(this.p2lab_Click);
                switch (i)
                {
                    case 0:
                        label0.Text = GetMultiLangString("Overclock");
                        break;
                    case 1:
                        label0.Text = GetMultiLangString("Boot Disk");
                        break;
                    case 2:
                        label0.Text = GetMultiLangString("Quick Boost");
                        break;
                    case 3:
                        label0.Text = GetMultiLangString("PC Status");
                        break;
                    case 4:
                        label0.Text = GetMultiLangString("@BIOS");
                        break;
                    case 5:
                        label0.Text = GetMultiLangString("Integrated Hardware");
                        break;
                    case 6:
                        label0.Text = GetMultiLangString("Power Management");
                        break;
                    case 7:
                        label0.Text = GetMultiLangString("Load Optimized Defaults");
                        break;
                    case 8:
                        label0.Text = GetMultiLangString("Set Supervisor password");
                        break;
                }
                this.innerPanel2.Controls.Add(pcbx0);
                this.innerPanel2.Controls.Add(label0);
            }
            this.customScrollbar2.Minimum = 0;
            // The extra 18 matches the 18 px of innerPanel2 that dbf clips off at the bottom.
            this.customScrollbar2.Maximum = this.innerPanel2.DisplayRectangle.Height + 18;
            // Integer division. For example, with Maximum at 355 and a 300 px tall scroll bar, 355
            // / 300 is 1, so LargeChange is 1 + 270 = 271.
            this.customScrollbar2.LargeChange = this.customScrollbar2.Maximum / this.customScrollbar2.Height +
                                          this.innerPanel2.Height;
            this.customScrollbar2.SmallChange = 15;
            // AutoScrollPosition.Y is 0 or negative once scrolled, so its absolute value gives the
            // scroll bar a value of 0 or more.
            this.customScrollbar2.Value = Math.Abs(this.innerPanel2.AutoScrollPosition.Y);
        }
        /// <summary>
        /// Moves focus to innerPanel2 when a row caption is clicked. Windows Forms sends the mouse
        /// wheel to the focused control, so wheel turns then reach innerPanel2_MouseWheel.
        /// </summary>
        private void p2lab_Click(object sender, EventArgs e)
        {
            this.innerPanel2.Focus();
        }
        /// <summary>
        /// Returns the index of the first box named p0picbx{nBtn} within panel0.Controls, which is
        /// neither a slot nor a button number. Returns -1 if no control in panel0 has that name.
        /// </summary>
        public int FindInControls(int nBtn)
        {
            string ctlName = string.Format("p0picbx{0}", nBtn);

            for (int i = 0; i < this.panel0.Controls.Count; i++)
            {
                PictureBox pb = this.panel0.Controls[i] as PictureBox;
                if (pb != null && pb.Name == ctlName)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Scans the first il entries of aryItm for the first item with TUID tuid1 and the first
        /// with tuid2. It returns as soon as both are found, giving true when their Node values are
        /// equal. If either is missing within il entries, the result is false. If tuid1 equals
        /// tuid2 and that TUID exists, both match the same entry and the result is true.
        /// </summary>
        public bool same_node(ushort tuid1, ushort tuid2)
        {
            //same node
            //return true
            //different node
            //return false
            bool bCase1 = false;
            bool bCase2 = false;
            int iPos_Case1 = 0;
            int iPos_case2 = 0;
            for (int i = 0; i < il; i++)
            {
                if (!bCase1 && aryItm[i].TUID == tuid1)
                {
                    bCase1 = true;
                    iPos_Case1 = i;
                }

                if (!bCase2 && aryItm[i].TUID == tuid2)
                {
                    bCase2 = true;
                    iPos_case2 = i;
                }

                if (bCase1 && bCase2)
                {
                    if (aryItm[iPos_Case1].Node == aryItm[iPos_case2].Node)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Mirrors a TOKEN_PRIVILEGES that holds one LUID and attribute pair. Pack = 1 puts the
        /// 8-byte Luid right after the 4-byte Count with no padding, for 16 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        /// <summary>
        /// Enables the shutdown privilege on the current process's token, then calls ExitWindowsEx
        /// with flg as its flags. No return value is checked, so ExitWindowsEx is called even if
        /// opening the token or enabling the privilege failed.
        /// </summary>
        private static void DoExitWin(int flg)
        {
            TokPriv1Luid tp;
            IntPtr currentProcess = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            // The access AdjustTokenPrivileges needs on the token handle.
            OpenProcessToken(currentProcess, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            tp.Count = 1;
            // Luid must be assigned before it can be passed by ref; LookupPrivilegeValue then
            // overwrites it with the shutdown privilege's LUID.
            tp.Luid = 0L;
            // Count is 1 because the struct carries exactly one LUID and attribute pair.
            tp.Attr = SE_PRIVILEGE_ENABLED;
            // A null system name looks the privilege up on the local machine.
            LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            // false keeps all other privileges unchanged. A zero buffer length and null pointers
            // mean the previous state is not returned.
            AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            // The second argument, the shutdown reason, is passed as 0.
            ExitWindowsEx(flg, 0);
        }

        public void GetRela700()
        {

        }

        /// <summary>
        /// ptScreen is in screen coordinates, so each slot is mapped to the screen through panel0
        /// before the test. The bounds are strict, so a point exactly on a slot's edge misses.
        /// Returns the slot index, or -1 for no hit.
        /// </summary>
        private int delg_retPos(Point ptScreen)
        {
            // Tests only the first num_of_btn slots, the ones Init_Panel0 filled.
            for (int i = 0; i < Program.num_of_btn; i++)
            {
                Point ptBtnPos = this.panel0.PointToScreen(this.aryPnt[i]);
                // For example, if a slot maps to screen point (300, 200), then (301, 201) hits,
                // (300, 250) misses on the left edge, and (397, 250) misses on the right edge.
                if (ptScreen.X > ptBtnPos.X && ptScreen.X < ptBtnPos.X + 97 && ptScreen.Y > ptBtnPos.Y && ptScreen.Y < ptBtnPos.Y + 96)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The result of call 25 is discarded. Only the two reads after it are shown, with
        /// Cel appended to the temperature.
        /// </summary>
        private void delg_ShwMITcs()
        {
            call_sean_func(25);
            this.val_CpuT.Text = call_sean_func(1) + Cel;
            // Unlike the temperature, the Vcore text gets no unit appended here.
            this.val_Vcore.Text = call_sean_func(5);
        }
    }
}
