/*
 * Handles the main form's button, tab and scrollbar events, and writes changed settings back to
 * the firmware. LstNode is shared as a navigation stack among panel0 (the chosen buttons), panel1
 * (tabbed pages) and panel2 (the button chooser): picbxSub_Click and tlab_Click reset it, and
 * picbxRtrn_Click pops it. Hover, press and release handlers swap images from
 * Properties.Resources. Button choices live in Program.aryBtnUsed; lab_Confirm_Click lays them
 * out, retPos hit-tests them for dragging, and their order is written to the ini file both on
 * confirm and on WM_DESTROY. SaveToBIOS loads the BIOS file through Program.pfParsBIOS, applies
 * each changed lstIT entry, exports a new file and runs uefiTool on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace brilaRio
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// First calls pfParsBIOS with first argument 0 and the biosfile path. Then, for each lstIT
        /// entry with bChang set, it passes that entry's Desc and Value on: iNeedPatch 0 uses first
        /// argument 5, and iNeedPatch 2 uses 8, except that the "CPU PLL" entry goes through
        /// pfGBFunc4 with its Token and Offset. An entry with any other iNeedPatch value gets no
        /// call, but it still has bChang cleared and still makes bSave true.
        /// </summary>
        public void SaveToBIOS()
        {
            StringBuilder sbBios = new StringBuilder(512);
            StringBuilder sbErrMsg = new StringBuilder(512);
            bool bSave = false;
            // One StringBuilder carries the input string for every native call, so it is emptied
            // and refilled before each use.
            sbBios.Append(biosfile);
            Program.pfParsBIOS(0, 0, 0, 0, sbBios, IntPtr.Zero, sbErrMsg);
            for (int i = 0; i < lstIT.Count; i++)
            {
                DITEMTABLE ditem = lstIT[i];
                if (ditem.bChang == true)
                {
                    // Both buffers are cleared, so each call sees only this item's Desc and no
                    // error text left from an earlier call.
                    sbBios.Remove(0, sbBios.Length);
                    sbErrMsg.Remove(0, sbErrMsg.Length);
                    sbBios.Append(ditem.Desc);
                    switch (ditem.iNeedPatch)
                    {
                        case 0:
                            Program.pfParsBIOS(5, 0, 0, ditem.Value, sbBios, IntPtr.Zero, sbErrMsg);
                            break;
                        case 2:
                            if (ditem.Desc == "CPU PLL")
                            {
                                Program.pfGBFunc4(sbBios, 8, ditem.Token, ditem.Offset, ditem.Value, sbErrMsg);
                            }
                            else
                            {
                                Program.pfParsBIOS(8, 0, 0, ditem.Value, sbBios, IntPtr.Zero, sbErrMsg);
                            }
                            break;
                    }
                    // The flag is cleared on the local copy and the copy is stored back into the
                    // list. If DITEMTABLE is a value type, changing only the local would not reach
                    // lstIT.
                    ditem.bChang = false;
                    lstIT[i] = ditem;
                    bSave = true;
                }
            }

            try
            {
                // bSave is true only when at least one entry had bChang set. Otherwise nothing is
                // exported and uefiTool is not run.
                if (bSave == true)
                {
                    // After the loop the buffer still holds the last changed item's Desc, so it is
                    // emptied before the output path goes in.
                    if (sbBios.Length > 0)
                    {
                        sbBios.Remove(0, sbBios.Length);
                    }
                    string scewin;
                    // CurrentPath is joined to the file name with no separator, so it must already
                    // end with one.
                    string biosnp = Program.CurrentPath + "bios_new.txt";
                    sbBios.Append(biosnp);
                    // Exports with first argument 6 to the path built above.
                    Program.pfParsBIOS(6, 0, 0, 0, sbBios, IntPtr.Zero, sbErrMsg);

                    //check whether scewin64 is running
                    while (true)
                    {
                        if (bX64)
                        {
                            scewin = "SCEWIN_64";
                        }
                        else
                        {
                            scewin = "SCEWIN";
                        }

                        // The process name is picked by bX64 on every pass. The loop ends only
                        // when no process of that name exists, and it sleeps one second per pass
                        // on the calling thread.
                        System.Diagnostics.Process[] pocsScewin = System.Diagnostics.Process.GetProcessesByName(scewin);
                        if (pocsScewin.Length < 1)
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    ShellRun(uefiTool, "/i /s bios_new.txt");
                }
            }
            catch (Exception ex)
            {
                // An exception from the export, the process query or ShellRun shows its message
                // and returns, so the success box is skipped.
                MessageBox.Show(ex.Message);
                return;
            }
            // Shown after a save without an exception, including when no item was changed.
            MessageBox.Show("Save CMOS success", "Touch BIOS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Copies the panel's own scroll position onto customScrollbar1. customScrollbar1_Scroll
        /// does the reverse, which keeps the two in step.
        /// </summary>
        private void innerPanel_Scroll(object sender, ScrollEventArgs e)
        {
            customScrollbar1.Value = e.NewValue;
        }

        private void innerPanel2_Scroll(object sender, ScrollEventArgs e)
        {
            customScrollbar2.Value = e.NewValue;
        }

        private void customScrollbar1_Scroll(object sender, EventArgs e)
        {
            // WinForms expects a positive Y when setting AutoScrollPosition. Application.DoEvents
            // then pumps pending messages, so the panel and the bar repaint during a thumb drag.
            innerPanel.AutoScrollPosition = new Point(0, customScrollbar1.Value);
            customScrollbar1.Invalidate();
            Application.DoEvents();
        }

        private void customScrollbar2_Scroll(object sender, EventArgs e)
        {
            // Same sync as customScrollbar1_Scroll, applied to innerPanel2 and customScrollbar2.
            innerPanel2.AutoScrollPosition = new Point(0, customScrollbar2.Value);
            customScrollbar2.Invalidate();
            Application.DoEvents();
        }

        private void picbxCma_Click(object sender, EventArgs e)
        {
            string savepath;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "Jpeg";
            dialog.Filter = "jpeg files (*.jpg)|*.jpg";
            dialog.Title = "Save screenshot to...";
            // The dialog result is ignored. On cancel FileName stays empty, and the check below
            // then skips the capture.
            dialog.ShowDialog();
            savepath = dialog.FileName;
            Thread.Sleep(1000);//为了捕获保存对话框消失

            if (savepath != "")
            {
                ScreenCapture sc = new ScreenCapture();
                // Captures this form's window through its handle and writes it to the chosen path
                // as JPEG.
                sc.CaptureWindowToFile(this.Handle, savepath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }

        private void picbxRtrn_Click(object sender, EventArgs e)
        {
            enable_t1(false);
            enable_t2(false);
            enable_t6(false);
            if (LstNode.Count > 0)
            {
                // LstNode is used as a stack: the last entry picks the page to show, and it is
                // removed after the switch.
                int i = LstNode.Count - 1;
                ushort iPanel = LstNode[i];
                // Values 257, 270, 272 and 275 each reopen one page method. Any unmatched value is
                // still popped, but the view does not change.
                switch (iPanel)
                {
                    case 257:
                        ovrclk_page();
                        break;
                    case 270:
                        AdvFreqSet_page();
                        break;
                    case 272:
                        AdvMemSet_page();
                        break;
                    case 275:
                        AdvVoltSet_page();
                        break;
                    // 512 is the entry that picbxSub_Click pushes when it opens panel2. Popping it
                    // therefore restores panel0 and disables the icon and bookmark buttons.
                    case 512:
                        panel1.Visible = false;
                        panel2.Visible = false;
                        hide_tlab();
                        panel0.Visible = true;
                        enable_iconBtn(false);
                        Enable_Bookmark(false);
                        break;
                    default:
                        break;
                }
                LstNode.RemoveAt(i);
            }
        }

        private void picbxPwr_MouseEnter(object sender, EventArgs e)
        {
            // Each picture button uses on, nor and dwn image variants for hover, leave and press.
            picbxPwr.Image = Properties.Resources.sw_on;
        }

        private void picbxPwr_MouseLeave(object sender, EventArgs e)
        {
            picbxPwr.Image = Properties.Resources.sw_nor;
        }

        private void picbxPwr_MouseDown(object sender, MouseEventArgs e)
        {
            picbxPwr.Image = Properties.Resources.sw_dwn;
        }

        private void picbxPwr_Click(object sender, EventArgs e)
        {
            // Built with no argument here; labSave_MouseUp uses RebootForm(1) for its save
            // confirmation.
            RebootForm rb_f=new RebootForm();
            // DoExitWin(EWX_REBOOT) runs only when the confirmation dialog returns OK.
            if (rb_f.ShowDialog() == DialogResult.OK)
            {
                DoExitWin(EWX_REBOOT);
            }
        }

        private void picbxCma_MouseEnter(object sender, EventArgs e)
        {
            picbxCma.Image = Properties.Resources.shot_on;
        }

        private void picbxCma_MouseLeave(object sender, EventArgs e)
        {
            picbxCma.Image = Properties.Resources.shot_nor;
        }

        private void picbxCma_MouseDown(object sender, MouseEventArgs e)
        {
            picbxCma.Image = Properties.Resources.shot_dwn;
        }

        private void picbxRtrn_MouseEnter(object sender, EventArgs e)
        {
            picbxRtrn.Image = Properties.Resources.retn_on;
        }

        private void picbxRtrn_MouseLeave(object sender, EventArgs e)
        {
            // On leave, retn_nor is restored only while the button is enabled; a disabled button
            // shows retn_dis.
            if (picbxRtrn.Enabled == true)
            {
                picbxRtrn.Image = Properties.Resources.retn_nor;
            }
            else
            {
                picbxRtrn.Image = Properties.Resources.retn_dis;
            }
        }

        private void picbxRtrn_MouseDown(object sender, MouseEventArgs e)
        {
            picbxRtrn.Image = Properties.Resources.retn_dwn;
        }

        private void picbxRtrn_MouseUp(object sender, MouseEventArgs e)
        {
            picbxRtrn.Image = Properties.Resources.retn_on;
        }

        private void picbxDock_MouseEnter(object sender, EventArgs e)
        {
            // While bDock is set, hover, leave and release leave the image unchanged, so the
            // docked look stays. MouseDown is not guarded and always shows bookmark_dwn.
            if (!bDock)
            {
                picbxDock.Image = Properties.Resources.bookmark_on;
            }
        }

        private void picbxDock_MouseLeave(object sender, EventArgs e)
        {
            if (!bDock)
            {
                picbxDock.Image = Properties.Resources.bookmark_nor;
            }
        }

        private void picbxDock_MouseDown(object sender, MouseEventArgs e)
        {
            picbxDock.Image = Properties.Resources.bookmark_dwn;
        }

        private void picbxDock_MouseUp(object sender, MouseEventArgs e)
        {
            if (!bDock)
            {
                picbxDock.Image = Properties.Resources.bookmark_on;
            }
        }

        private void picbxSub_MouseEnter(object sender, EventArgs e)
        {
            picbxSub.Image = Properties.Resources.modify_on;
        }

        private void picbxSub_MouseLeave(object sender, EventArgs e)
        {
            picbxSub.Image = Properties.Resources.modify_nor;
        }

        private void picbxSub_MouseDown(object sender, MouseEventArgs e)
        {
            picbxSub.Image = Properties.Resources.modify_dwn;
        }

        private void picbxSub_MouseUp(object sender, MouseEventArgs e)
        {
            picbxSub.Image = Properties.Resources.modify_on;
        }

        private void picbxSub_Click(object sender, EventArgs e)
        {
            // Resets navigation so that LstNode holds only 512, which picbxRtrn_Click turns back
            // into panel0.
            enable_t1(false);
            enable_t2(false);
            enable_t6(false);
            Enable_Bookmark(false);
            if (LstNode.Count > 0)
            {
                LstNode.Clear();
            }
            LstNode.Add(512);
            // The panel switch runs only when panel2 is hidden, so a repeat click changes only the
            // stack and the enable states.
            if (!panel2.Visible)
            {
                hide_tlab();
                // PageNum is reset to -1 when leaving the tabbed pages; picbxTxt_Click does the
                // same.
                PageNum = -1;
                panel0.Visible = false;
                panel1.Visible = false;
                panel2.Visible = true;
                enable_iconBtn(true);
                innerPanel2.Focus();
            }
        }

        private void picbxTxt_Click(object sender, EventArgs e)
        {
            // Acts only when panel0 is hidden; if it is already showing, the click does nothing.
            // Unlike picbxRtrn_Click, it leaves LstNode untouched.
            if (!panel0.Visible)
            {
                enable_t1(false);
                enable_t2(false);
                enable_t6(false);
                Enable_Bookmark(false);
                enable_iconBtn(false);
                PageNum = -1;
                panel0.Visible = true;
                if (panel1.Visible)
                {
                    hide_tlab();
                    panel1.Visible = false;
                }
                if (panel2.Visible)
                {
                    panel2.Visible = false;
                }
                if (customScrollbar1.Visible)
                {
                    customScrollbar1.Visible = false;
                }
            }
        }

        private void picbxTxt_MouseEnter(object sender, EventArgs e)
        {
            // Hover, leave and release images change only while the button is enabled, so the
            // icon_dis image set by enable_iconBtn stays on a disabled button.
            if (picbxTxt.Enabled)
            {
                picbxTxt.Image = Properties.Resources.icon_on;
            }
        }

        private void picbxTxt_MouseLeave(object sender, EventArgs e)
        {
            if (picbxTxt.Enabled)
            {
                picbxTxt.Image = Properties.Resources.icon_nor;
            }
        }

        private void picbxTxt_MouseDown(object sender, MouseEventArgs e)
        {
            picbxTxt.Image = Properties.Resources.icon_dwn;
        }

        private void picbxTxt_MouseUp(object sender, MouseEventArgs e)
        {
            if (picbxTxt.Enabled)
            {
                picbxTxt.Image = Properties.Resources.icon_on;
            }
        }
        private void picbx_cirbtn4_MouseEnter(object sender, EventArgs e)
        {
            picbx_cirbtn4.Image = Properties.Resources.cirbtn4_on;
        }

        private void picbx_cirbtn4_MouseLeave(object sender, EventArgs e)
        {
            picbx_cirbtn4.Image = Properties.Resources.cirbtn4_nor;
        }

        private void picbx_cirbtn4_MouseDown(object sender, MouseEventArgs e)
        {
            picbx_cirbtn4.Image = Properties.Resources.cirbtn4_dwn;
        }

        private void picbx_cirbtn4_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void picbx_cirbtn3_MouseEnter(object sender, EventArgs e)
        {
            picbx_cirbtn3.Image = Properties.Resources.cirbtn3_on;
        }

        private void picbx_cirbtn3_MouseLeave(object sender, EventArgs e)
        {
            picbx_cirbtn3.Image = Properties.Resources.cirbtn3_nor;
        }

        private void picbx_cirbtn3_MouseDown(object sender, MouseEventArgs e)
        {
            picbx_cirbtn3.Image = Properties.Resources.cirbtn3_dwn;
        }

        private void picbx_cirbtn3_MouseUp(object sender, MouseEventArgs e)
        {
            picbx_cirbtn3.Image = Properties.Resources.cirbtn3_on;
        }

        private void picbx_cirbtn2_MouseEnter(object sender, EventArgs e)
        {
            picbx_cirbtn2.Image = Properties.Resources.cirbtn2_on;
        }

        private void picbx_cirbtn2_MouseLeave(object sender, EventArgs e)
        {
            picbx_cirbtn2.Image = Properties.Resources.cirbtn2_nor;
        }

        private void picbx_cirbtn2_MouseDown(object sender, MouseEventArgs e)
        {
            picbx_cirbtn2.Image = Properties.Resources.cirbtn2_dwn;
        }

        private void picbx_cirbtn2_MouseUp(object sender, MouseEventArgs e)
        {
            picbx_cirbtn2.Image = Properties.Resources.cirbtn2_on;
        }

        private void picbx_cirbtn1_MouseEnter(object sender, EventArgs e)
        {
            picbx_cirbtn1.Image = Properties.Resources.cirbtn1_on;
        }

        private void picbx_cirbtn1_MouseLeave(object sender, EventArgs e)
        {
            picbx_cirbtn1.Image = Properties.Resources.cirbtn1_nor;
        }

        private void picbx_cirbtn1_MouseDown(object sender, MouseEventArgs e)
        {
            picbx_cirbtn1.Image = Properties.Resources.cirbtn1_dwn;
        }

        private void picbx_cirbtn1_MouseUp(object sender, MouseEventArgs e)
        {
            picbx_cirbtn1.Image = Properties.Resources.cirbtn1_on;
        }

        private void picbx_cirbtn1_Click(object sender, EventArgs e)
        {
            // The pipe client is switched off before Close. Closing then destroys the window, and
            // WndProc saves the button order.
            Enable_PipeClient(false);
            Close();
        }

        private void innerPanel_Click(object sender, EventArgs e)
        {
            innerPanel.Focus();
        }
        private void innerPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // After wheel scrolling, the panel's scroll value is copied so the custom bar follows
            // it.
            customScrollbar1.Value = innerPanel.VerticalScroll.Value;
        }

        private void innerPanel2_Click(object sender, EventArgs e)
        {
            innerPanel2.Focus();
        }

        private void innerPanel2_MouseWheel(object sender, MouseEventArgs e)
        {
            customScrollbar2.Value = innerPanel2.VerticalScroll.Value;
        }

        private void p2picbx_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // The Name's characters after the first eight parse as the index into
            // Program.aryBtnUsed. Each click flips that flag and shows the matching checkbox
            // image. Nothing is laid out until lab_Confirm_Click.
            string name = pb.Name.Substring(8);
            int i = int.Parse(name);
            if (Program.aryBtnUsed[i])
            {
                Program.aryBtnUsed[i] = false;
                pb.Image = Properties.Resources.uncheck;
            }
            else
            {
                Program.aryBtnUsed[i] = true;
                pb.Image = Properties.Resources.chked;
            }
        }

        private void labSave_MouseEnter(object sender, EventArgs e)
        {
            lab_save.Image = Properties.Resources.save_on;
        }

        private void labSave_MouseLeave(object sender, EventArgs e)
        {
            lab_save.Image = Properties.Resources.save_nor;
        }

        private void labSave_MouseDown(object sender, MouseEventArgs e)
        {
            lab_save.Image = Properties.Resources.save_dwn;
        }

        private void labSave_MouseUp(object sender, MouseEventArgs e)
        {
            // Saving starts on mouse-up rather than Click, and only after RebootForm(1) returns
            // OK. The hover image is restored first.
            lab_save.Image = Properties.Resources.save_on;
            RebootForm rb_f = new RebootForm(1);
            if (rb_f.ShowDialog() == DialogResult.OK)
            {
                SaveToBIOS();
            }
        }

        private void lab_Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes the label from sender, so one handler serves every label wired to it.
            Label lab = sender as Label;
            lab.Image = Properties.Resources.Confirm_dwn;
        }

        private void lab_Confirm_MouseUp(object sender, MouseEventArgs e)
        {
            Label lab = sender as Label;
            lab.Image = Properties.Resources.Confirm_nor;
        }

        private void lab_Confirm_Click(object sender, EventArgs e)
        {
            // Rebuilds panel0 from the nine flags, placing checked buttons in consecutive aryPnt
            // slots in index order so that gaps close up. For example, with only flags 0, 3 and 5
            // set, button 3 moves to aryPnt[1] and button 5 to aryPnt[2]. The ini gets Loc0=0,
            // Loc1=3, Loc2=5 and numBtn=3, and aryLocBtn starts 0, 3, 5, with later entries left
            // as they were.
            int iTotalUsed = 0;
            int iPntUsed = 0;
            // panel0 is emptied first. Only checked PictureBoxes from LstPicbx are added back;
            // unchecked indices get HideLabel(i, true).
            panel0.Controls.Clear();
            LstBtnLoc.Clear();
            enable_iconBtn(false);
            for (int i = 0; i < 9; i++)
            {
                if (Program.aryBtnUsed[i])
                {
                    PictureBox picbx = LstPicbx[i];
                    string sLoc = string.Format("Loc{0}", iPntUsed);
                    // "mainBtn" is seven characters long, which is what Substring(7) in the
                    // p0picbx handlers relies on to read back the button index.
                    picbx.Name = string.Format("mainBtn{0}", i);
                    picbx.Location = aryPnt[iPntUsed];
                    Program.WritePrivateProfileString("Panel_0", sLoc, i.ToString(), Program.inifile);
                    aryLocBtn[iPntUsed] = i;
                    SetLabelPos(iPntUsed, i);
                    iTotalUsed++;
                    iPntUsed++;
                    panel0.Controls.Add(picbx);
                }
                else
                {
                    HideLabel(i, true);
                }
            }
            // num_of_btn bounds the loops in WndProc and retPos.
            Program.num_of_btn = iTotalUsed;
            panel2.Visible = false;
            panel0.Visible = true;
            Program.WritePrivateProfileString("Panel_0", "numBtn", iTotalUsed.ToString(), Program.inifile);
        }

        private void tlab_Click(object sender, EventArgs e)
        {
            Label tlab = sender as Label;
            // The characters after the first five of the label's Name give the tab index 0 to 4
            // into tlabPressed. A tab that is already pressed is not reloaded. A newly chosen tab
            // trims LstNode, sets its background and opens its page, and every other pressed tab
            // goes back to tab_nor.
            string name = tlab.Name.Substring(5);
            int iSelect = int.Parse(name);
            tlab.Image = Properties.Resources.tab_dwn;
            for (int i = 0; i < 5; i++)
            {
                if (i == iSelect)
                {
                    if (!tlabPressed[i])
                    {
                        while (LstNode.Count > 1)
                        {
                            // RemoveRange drops everything after the first entry at once, so the
                            // loop body runs at most once and leaves one entry.
                            LstNode.RemoveRange(1, LstNode.Count - 1);
                        }
                        tlabPressed[i] = true;
                        switch (i)
                        {
                            case 0:
                                panel1.BackgroundImage = Properties.Resources.p3bk1;
                                ovrclk_page();
                                break;
                            case 1:
                                panel1.BackgroundImage = Properties.Resources.p3bk2;
                                BootDisk_page();
                                break;
                            case 2:
                                panel1.BackgroundImage = Properties.Resources.p3bk3;
                                PCHealth_page();
                                break;
                            case 3:
                                panel1.BackgroundImage = Properties.Resources.p3bk4;
                                IntegHw_page();
                                break;
                            case 4:
                                panel1.BackgroundImage = Properties.Resources.p3bk5;
                                PwrManag_page();
                                break;
                        }
                    }
                }
                else
                {
                    if (tlabPressed[i])
                    {
                        tlabPressed[i] = false;
                        switch (i)
                        {
                            case 0:
                                tab_ovclk.Image = Properties.Resources.tab_nor;
                                break;
                            case 1:
                                tab_btdisk.Image = Properties.Resources.tab_nor;
                                break;
                            case 2:
                                tab_pcstau.Image = Properties.Resources.tab_nor;
                                break;
                            case 3:
                                tab_itghw.Image = Properties.Resources.tab_nor;
                                break;
                            case 4:
                                tab_pwrmang.Image = Properties.Resources.tab_nor;
                                break;
                        }   
                    }
                }
            }
        }

        private void tlab_MouseEnter(object sender, EventArgs e)
        {
            Label tlab = sender as Label;
            string name = tlab.Name.Substring(5);
            int i = int.Parse(name);
            // Skipped for a pressed tab, so its tab_dwn image stays while the pointer passes over
            // it.
            if (!tlabPressed[i])
            {
                tlab.Image = Properties.Resources.tab_on;
            }
        }

        private void tlab_MouseLeave(object sender, EventArgs e)
        {
            Label tlab = sender as Label;
            string name = tlab.Name.Substring(5);
            int i = int.Parse(name);
            if (!tlabPressed[i])
            {
                tlab.Image = Properties.Resources.tab_nor;  
            }
        }

        private void customScrollbar1_MouseUp(object sender, MouseEventArgs e)
        {
            innerPanel.Focus();
        }

        private void customScrollbar1_MouseMove(object sender, MouseEventArgs e)
        {
            // On each mouse move over the bar, reapplies the background of whichever tab is
            // pressed. With no tab pressed, the background is left as it is.
            for (int i = 0; i < 5; i++)
            {
                if (tlabPressed[i])
                {
                    switch(i)
                    {
                        case 0:
                            panel1.BackgroundImage = Properties.Resources.p3bk1;
                            break;
                        case 1:
                            panel1.BackgroundImage = Properties.Resources.p3bk2;
                            break;
                        case 2:
                            panel1.BackgroundImage = Properties.Resources.p3bk3;
                            break;
                        case 3:
                            panel1.BackgroundImage = Properties.Resources.p3bk4;
                            break;
                        case 4:
                            panel1.BackgroundImage = Properties.Resources.p3bk5;
                            break;
                    }
                }
            }
        }

        private void customScrollbar2_MouseUp(object sender, MouseEventArgs e)
        {
            innerPanel2.Focus();
        }

        private void customScrollbar2_MouseMove(object sender, MouseEventArgs e)
        {
            // Reapplies panel2's background image on every mouse move over its bar.
            panel2.BackgroundImage = Properties.Resources.bk2;
        }

        private void p0picbx_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            // Uses the same Substring(7) index that lab_Confirm_Click writes into the Name.
            // Indices 0 to 8 each have their own image, and any other value leaves the image
            // unchanged.
            string name = pb.Name.Substring(7);
            int i = int.Parse(name);
            switch (i)
            {
                case 0:
                    pb.Image = Properties.Resources.ovrclk_on;
                    break;
                case 1:
                    pb.Image = Properties.Resources.btdisk_on;
                    break;
                case 2:
                    pb.Image = Properties.Resources.qkbst_on;
                    break;
                case 3:
                    pb.Image = Properties.Resources.pcstu_on;
                    break;
                case 4:
                    pb.Image = Properties.Resources.atbios_on;
                    break;
                case 5:
                    pb.Image = Properties.Resources.itghw_on;
                    break;
                case 6:
                    pb.Image = Properties.Resources.pwrmang_on;
                    break;
                case 7:
                    pb.Image = Properties.Resources.lddef_on;
                    break;
                case 8:
                    pb.Image = Properties.Resources.setpw_on;
                    break;
            }
        }

        private void p0picbx_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            string name = pb.Name.Substring(7);
            int i = int.Parse(name);
            switch (i)
            {
                case 0:
                    pb.Image = Properties.Resources.ovrclk_nor;
                    break;
                case 1:
                    pb.Image = Properties.Resources.btdisk_nor;
                    break;
                case 2:
                    pb.Image = Properties.Resources.qkbst_nor;
                    break;
                case 3:
                    pb.Image = Properties.Resources.pcstu_nor;
                    break;
                case 4:
                    pb.Image = Properties.Resources.atbios_nor;
                    break;
                case 5:
                    pb.Image = Properties.Resources.itghw_nor;
                    break;
                case 6:
                    pb.Image = Properties.Resources.pwrmang_nor;
                    break;
                case 7:
                    pb.Image = Properties.Resources.lddef_nor;
                    break;
                case 8:
                    pb.Image = Properties.Resources.setpw_nor;
                    break;
            }
        }

        protected override void WndProc(ref Message m)
        {
            string key;
            // On WM_DESTROY, writes Loc0 through Loc(num_of_btn - 1) from aryLocBtn to the ini, so
            // whatever order aryLocBtn holds at close is kept. The base call follows for every
            // message, so normal processing continues.
            if (m.Msg == WM_DESTROY)
            {
                for (int i = 0; i < Program.num_of_btn; i++)
                {
                    key = string.Format("Loc{0}", i);
                    Program.WritePrivateProfileString("Panel_0", key, aryLocBtn[i].ToString(), Program.inifile);
                }
            }
            base.WndProc(ref m);
        }

        public int retPos(Point ptScreen)
        {
            // Returns the first slot i below num_of_btn whose 97 by 96 area, at aryPnt[i] mapped
            // to screen coordinates, strictly contains the point; otherwise it returns -1. If a
            // slot's origin maps to (100, 200), then (150, 250) hits it, while (100, 250) lies on
            // its left edge and misses.
            for (int i = 0; i < Program.num_of_btn; i++)
            {
                Point pntHost = panel0.PointToScreen(aryPnt[i]);
                if (ptScreen.X > pntHost.X && ptScreen.X < pntHost.X + 97 && ptScreen.Y > pntHost.Y && ptScreen.Y < pntHost.Y + 96)
                {
                    return i;
                }
            }
            return -1;
        }

        public void enable_iconBtn(bool bEnable)
        {
            // Changes the control only when the requested state differs from the current one, and
            // sets icon_nor or icon_dis to match.
            if (bEnable)
            {
                if (picbxTxt.Enabled == false)
                {
                    picbxTxt.Enabled = true;
                    picbxTxt.Image = Properties.Resources.icon_nor;
                }
            }
            else
            {
                if (picbxTxt.Enabled == true)
                {
                    picbxTxt.Enabled = false;
                    picbxTxt.Image = Properties.Resources.icon_dis;
                }
            }
        }

        private void p0picbx_MouseDown(object sender, MouseEventArgs e)
        {
            // Records the drag start. bLBtnDwn is set, dwnLoc is the press point in screen
            // coordinates, and dwnBtn is the button index from the Name. dwnPos is the slot under
            // the press from retPos, or -1 if there is none, and Off_x and Off_y are the press
            // offset inside the control. BringToFront puts the button above its siblings in
            // z-order.
            PictureBox pb_item = sender as PictureBox;
            string name = pb_item.Name.Substring(7);
            bLBtnDwn = true;
            dwnLoc = pb_item.PointToScreen(e.Location);
            pb_item.BringToFront();
            dwnBtn = int.Parse(name);
            dwnPos = retPos(dwnLoc);
            Off_x = e.X;
            Off_y = e.Y;
        }
    }

}
