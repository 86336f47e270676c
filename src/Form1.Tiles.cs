/*
 * Runs a grid of picture-box tiles that can be dragged into new slots or clicked to open a
 * settings page. The tiles' order lives in aryLocBtn, which maps slot to tile id, and aryPnt gives
 * each slot's screen position. MouseMove drags a tile. MouseUp either reorders aryLocBtn and
 * starts timers t4/t5, or, if the tile is released on its own slot within 3 pixels of the press,
 * treats the release as a click. DoubleClick opens the same targets directly. dwnPos, dwnBtn,
 * dwnLoc, Off_x and Off_y are only read here, so they must be filled before MouseMove or MouseUp
 * runs. The rest handles the tab strip, toolbar buttons, a right-click message filter and a small
 * append-only log file.
 */
namespace brilaRio
{
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Timers;

    public partial class Form1 : Form, IMessageFilter
    {
        #region delegate 指定函式內容

        /// <summary>
        /// Delegate types taking no arguments, plus retPosCback, which has the same shape as retPos
        /// (Point in, slot index out); none of them is invoked in these handlers.
        /// </summary>
        private delegate void ShwCpuftCback();
        private delegate void SftIconCback();
        private delegate void SpecSftIconCback();
        private delegate int retPosCback(Point _p);
        private delegate void PcHealthCback();
        private delegate void ShwMITCallback();

        #endregion

        /// <summary>
        /// Handles releasing a tile. There are three outcomes: the tile is dropped on another slot
        /// and the tiles in between shift one place, it is dropped outside every slot and snaps
        /// back, or it is released in place and acts as a click on the tile's function.
        /// </summary>
        private void p0picbx_MouseUp(object sender, MouseEventArgs e)
        {
            // The characters after the first seven of the control name are parsed as the tile id,
            // so a name must be a seven-character prefix followed by digits or Int32.Parse throws;
            // the parse runs before the button check, so this happens for any mouse button.
            PictureBox tpicbx = sender as PictureBox;
            String tpicbxName = tpicbx.Name.Substring(7);
            // Screen coordinates are used so the point can be compared with dwnLoc and passed to
            // retPos while the box itself is moving.
            Point p = tpicbx.PointToScreen(e.Location);
            Int32 b = Int32.Parse(tpicbxName);

            if (e.Button != MouseButtons.Left) { return; }
            // A dwnPos of -1 means no press was recorded; while moving is true a shift animation
            // is already under way and a new drop would corrupt aryLocBtn.
            if ((dwnPos == -1) || (moving)) { return; }

            bLBtnDwn = false;
            // An upPos of -1 is handled by the final else branch as a drop outside every slot.
            upPos = retPos(p);
            if (upPos != -1)
            {
                //用來紀錄哪些要Hide的Form是要Shift的
                if (LstNdSftLoc.Count > 0) { LstNdSftLoc.Clear(); }

                //表示想要move的方塊有被放開 
                if (dwnPos < upPos)
                {
                    // The drop is later in the order, so the tiles passed over each move back one
                    // slot; bLeftShft tells which direction was taken and sft_time restarts at
                    // zero.
                    bLeftShft = true;
                    sft_time = 0;

                    // The source and destination slots are kept in fields, not locals, so they
                    // outlive this handler.
                    moveform = dwnPos;
                    moveto = upPos;

                    // Every slot from the one after the start up to the drop slot holds a tile
                    // that will move. Slot 5 is recorded separately in bSpeShft, SpeSftIdx and
                    // ssftbtnNum instead of LstNdSftLoc, and its presence also enables t5 below.
                    for (int i = dwnPos + 1; i <= upPos; i++)
                    {
                        if (i == 5)
                        {
                            bSpeShft = true;
                            SpeSftIdx = 5;
                            ssftbtnNum = aryLocBtn[i];	//被動作的button
                        }
                        else { LstNdSftLoc.Add(i); }

                        // Each tile that will shift has its caption hidden first; the caption is
                        // indexed by tile id, not by slot.
                        HideLabel(aryLocBtn[i], true);
                    }

                    //紀錄原始位置
                    LstBtnLoc.Clear();
                    // LstBtnLoc is a snapshot of the order before the shift, holding
                    // Program.num_of_btn entries.
                    for (int i = 0; i < Program.num_of_btn; i++)
                    {
                        LstBtnLoc.Add(aryLocBtn[i]);
                    }

                    //晚先尚後進行交換 
                    for (int i = dwnPos + 1; i <= upPos; i++)
                    {
                        // The loop copies each tile one slot earlier, going upward, so every value
                        // is read before it is overwritten. Slot dwnPos is overwritten on the
                        // first step, which is why the dragged tile is taken from dwnBtn. Example:
                        // dwnPos 1, upPos 3, order A B C D gives A C D B.
                        int tmp = aryLocBtn[i];
                        aryLocBtn[i - 1] = tmp;

                        if (i == upPos)
                        {
                            aryLocBtn[i] = dwnBtn;
                        }
                    }

                    // Nothing in these handlers clears moving, so further drags and drops are
                    // ignored until it is reset.
                    moving = true;

                    t4.Enabled = true;
                    if (bSpeShft) { t5.Enabled = true; }

                    // The dragged box snaps to the drop slot right away, and its caption is moved
                    // under that slot and shown.
                    tpicbx.Left = aryPnt[upPos].X;
                    tpicbx.Top = aryPnt[upPos].Y;
                    HideLabel(dwnBtn, upPos, false);

                    return;
                }
                else if (dwnPos > upPos)
                {
                    // The drop is earlier in the order, so the tiles passed over each move one
                    // slot later; bLeftShft false records this direction.
                    bLeftShft = false;
                    sft_time = 0;

                    moveform = dwnPos;
                    moveto = upPos;

                    // The loop walks down from the slot before the start to the drop slot. Here
                    // slot 4 is the one taken out of LstNdSftLoc and recorded as the special
                    // shift, with SpeSftIdx set to 1.
                    for (int i = dwnPos - 1; i >= upPos; i--)
                    {
                        if (i == 4)
                        {
                            bSpeShft = true;
                            SpeSftIdx = 1;
                            ssftbtnNum = aryLocBtn[i];	//被動作的button
                        }
                        else { LstNdSftLoc.Add(i); }

                        HideLabel(aryLocBtn[i], true);
                    }

                    LstBtnLoc.Clear();
                    for (int i = 0; i < Program.num_of_btn; i++)
                    {
                        LstBtnLoc.Add(aryLocBtn[i]);
                    }

                    int tmp;
                    // The loop copies downward so each tile moves one slot later before its old
                    // slot is reused, and the drop slot finally gets dwnBtn. Example: dwnPos 3,
                    // upPos 1, order A B C D gives A D B C.
                    for (int i = dwnPos - 1; i >= upPos; i--)
                    {
                        tmp = aryLocBtn[i];
                        aryLocBtn[i + 1] = tmp;

                        if (i == upPos) { aryLocBtn[i] = dwnBtn; }
                    }

                    moving = true;
                    t4.Enabled = true;
                    if (bSpeShft) { t5.Enabled = true; } 

                    tpicbx.Left = aryPnt[upPos].X;
                    tpicbx.Top = aryPnt[upPos].Y;
                    HideLabel(dwnBtn, upPos, false);

                    return;
                }
                else
                {
                    //要讓我判定兩個點的誤差  只要在數個pixel內就可以顯示登入畫面 
                    int x_diff = Math.Abs(p.X - dwnLoc.X);
                    // Being released on the same slot counts as a click only if both axes moved at
                    // most 3 pixels. A press at (100,200) and release at (103,198) opens the tile;
                    // a release at (104,200) only snaps it back.
                    int y_diff = Math.Abs(p.Y - dwnLoc.Y);

                    if ((x_diff > 3) || (y_diff > 3))
                    {
                        tpicbx.Left = aryPnt[upPos].X;
                        tpicbx.Top = aryPnt[upPos].Y;
                        HideLabel(dwnBtn, false);

                        return;
                    }

                    // LstNode is cleared before each click; the page-opening cases then push 512
                    // onto it.
                    LstNode.Clear();
                    // The switch is on the tile id from the control name, not on the slot, so a
                    // tile keeps its function wherever it is placed.
                    switch (b)
                    {
                        case 0: //OVERCLK
                            {
                                // When the supervisor password is enabled and has not been entered
                                // yet, InpPwForm is shown modally, and any result other than OK
                                // abandons the click. The same gate repeats in every case except 2
                                // and 4.
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                // The tile id selects the tab; this holds only for tiles 0 and 1,
                                // because fresh_tlab knows just five tabs.
                                fresh_tlab(b);
                                show_tlab();
                                enable_iconBtn(true);

                                panel0.Visible = false;
                                panel1.Visible = true;

                                LstNode.Add(512);

                                ovrclk_page();
                                break;
                            }
                        case 1:	//BOOT DISK
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                fresh_tlab(b);
                                show_tlab();
                                enable_iconBtn(true);
                                panel0.Visible = false;
                                panel1.Visible = true;

                                LstNode.Add(512);

                                BootDisk_page();
                                break;
                            }
                        case 2:	//QUICK BOOST
                            {
                                try
                                {
                                    // The launch is not password-gated; a start failure is shown
                                    // as a message box, not thrown.
                                    Process.Start(QBoost, "ALNERA");
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                               
                                break;
                            }
                        case 3:	//PC HEALTH
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                // Tile 3 maps to tab 2, tile 5 to tab 3 and tile 6 to tab 4,
                                // matching the five-tab order in fresh_tlab.
                                fresh_tlab(2);
                                show_tlab();

                                panel0.Visible = false;
                                panel1.Visible = true;

                                enable_iconBtn(true);
                                LstNode.Add(512);

                                PCHealth_page();
                                break;
                            }
                        case 4:	//at BIOS
                            try
                            {
                                // Also launched without the password gate, with the same
                                // message-box handling of failures.
                                Process.Start(atBIOS);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case 5:
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                fresh_tlab(3);
                                show_tlab();

                                panel0.Visible = false;
                                panel1.Visible = true;

                                enable_iconBtn(true);
                                LstNode.Add(512);

                                IntegHw_page();
                                break;
                            }
                        case 6:	// Power Management 
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                fresh_tlab(4);
                                show_tlab();

                                panel0.Visible = false;
                                panel1.Visible = true;

                                enable_iconBtn(true);
                                LstNode.Add(512);
                                PwrManag_page();

                                break;
                            }
                        case 7:	// Set to Default
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                // Only an OK answer resets values; the entries in lstIT are
                                // changed and marked here, and nothing in this method writes them
                                // out.
                                DialogResult res = MessageBox.Show("Do you want to load default value to CMOS now ?", "Load default", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                if (res == DialogResult.OK)
                                {
                                    for (int i = 0; i < lstIT.Count; i++)
                                    {
                                        DITEMTABLE item = lstIT[i];
                                        uint uDefVal = item.DefValue;

                                        // For widths 1, 2 and 4, an all-ones value (0xFF, 0xFFFF
                                        // or 0xFFFFFFFF) leaves the entry untouched, as does a
                                        // value already equal to its default. Any other width is
                                        // always reset.
                                        switch (item.Width)
                                        {
                                            case 1:
                                                if ((item.Value == 0xFF) || (item.Value == uDefVal)) { continue; }
                                                break;
                                            case 2:
                                                if ((item.Value == 0xFFFF) || (item.Value == uDefVal)) { continue; }
                                                break;
                                            case 4:
                                                if ((item.Value == 0xFFFFFFFF) || (item.Value == uDefVal)) { continue; }
                                                break;
                                        }

                                        // The item was read into a local, so it is written back to
                                        // lstIT[i] along with bChang, which flags it as changed.
                                        item.Value = uDefVal;
                                        item.bChang = true;
                                        lstIT[i] = item;
                                    }
                                }

                                break;
                            }
                        case 8:	//Set Supper Password
                            {
                                if (Program.bSvPwEnable && !Program.bInpwAlready)
                                {
                                    InpPwForm inpwfrom = new InpPwForm();
                                    DialogResult dr = inpwfrom.ShowDialog();
                                    if (dr != DialogResult.OK) { return; }
                                }

                                SetPwForm spwfrom = new SetPwForm();
                                // The dialog result is not checked; closing SetPwForm returns
                                // straight to the tiles.
                                spwfrom.ShowDialog();
                                break;
                            }
                        default:
                            { return; }
                    }//switch()	
                }
            }
            else
            {
                //如果回到原始位置要MoveBack SHOW 
                tpicbx.Left = aryPnt[dwnPos].X;
                // With no slot under the release point, the box goes back to its starting slot and
                // its caption is shown again at its old position.
                tpicbx.Top = aryPnt[dwnPos].Y;
                HideLabel(dwnBtn, false);
            }

        }//p0picbx_MouseUp()

        /// <summary>
        /// Moves a tile's caption under a slot and shows or hides it. iBtn chooses which label by
        /// tile id, and iLoc gives the slot. Example: a slot at (40,60) puts the label at (40,162).
        /// </summary>
        public void HideLabel(int iBtn, int iLoc, bool bHide)
        {
            // aryPnt is indexed before the switch, so iLoc must be a valid slot even when iBtn
            // matches no label.
            Point loc = aryPnt[iLoc];
            loc.Y = loc.Y + 102;

            switch (iBtn)
            {
                case 0: //O/C Control 
                    lab_Ovrclk.Location = loc;

                    if (bHide)
                    {
                        // Visible is assigned only when it would change, which avoids needless
                        // show or hide work on the label.
                        if (lab_Ovrclk.Visible) { lab_Ovrclk.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Ovrclk.Visible) { lab_Ovrclk.Visible = true; }
                    }
                    break;
                case 1: //Boot Disk
                    lab_Btdisk.Location = loc;

                    if (bHide)
                    {
                        if (lab_Btdisk.Visible) { lab_Btdisk.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Btdisk.Visible) { lab_Btdisk.Visible = true; }
                    }
                    break;
                case 2: //Quick Boost
                    lab_Qukboost.Location = loc;

                    if (bHide)
                    {
                        if (lab_Qukboost.Visible) { lab_Qukboost.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Qukboost.Visible) { lab_Qukboost.Visible = true; }
                    }
                    break;
                case 3: //PC Status
                    lab_Pcstau.Location = loc;

                    if (bHide)
                    {
                        if (lab_Pcstau.Visible) { lab_Pcstau.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Pcstau.Visible) { lab_Pcstau.Visible = true; }
                    }
                    break;
                case 4: //AT BIOS
                    lab_atBios.Location = loc;

                    if (bHide)
                    {
                        if (lab_atBios.Visible) { lab_atBios.Visible = false; }
                    }
                    else
                    {
                        if (!lab_atBios.Visible) { lab_atBios.Visible = true; }
                    }
                    break;
                case 5: //Integrated Devices
                    lab_Inghw.Location = loc;

                    if (bHide)
                    {
                        if (lab_Inghw.Visible) { lab_Inghw.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Inghw.Visible) { lab_Inghw.Visible = true; }
                    }
                    break;
                case 6: //Power Management
                    lab_PwrMang.Location = loc;

                    if (bHide)
                    {
                        if (lab_PwrMang.Visible) { lab_PwrMang.Visible = false; }
                    }
                    else
                    {
                        if (!lab_PwrMang.Visible) { lab_PwrMang.Visible = true; }
                    }
                    break;
                case 7: //Load Default Value
                    lab_LdDef.Location = loc;

                    if (bHide)
                    {
                        if (lab_LdDef.Visible) { lab_LdDef.Visible = false; }
                    }
                    else
                    {
                        if (!lab_LdDef.Visible) { lab_LdDef.Visible = true; }
                    }
                    break;
                case 8:	//Set Supper  Password
                    lab_SetSvPw.Location = loc;

                    if (bHide)
                    {
                        if (lab_SetSvPw.Visible) { lab_SetSvPw.Visible = false; }
                    }
                    else
                    {
                        if (!lab_SetSvPw.Visible) { lab_SetSvPw.Visible = true; }
                    }
                    break;
                // Ids outside 0 to 8 change nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Same show or hide per tile id as the three-argument overload, but without moving the
        /// label; ids outside 0 to 8 fall through unchanged.
        /// </summary>
        public void HideLabel(int iBtn, bool bHide)
        {
            switch (iBtn)
            {
                case 0: //O/C Control
                    if (bHide)
                    {
                        if (lab_Ovrclk.Visible) { lab_Ovrclk.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Ovrclk.Visible) { lab_Ovrclk.Visible = true; }
                    }
                    break;
                case 1: //Boot Disk
                    if (bHide)
                    {
                        if (lab_Btdisk.Visible) { lab_Btdisk.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Btdisk.Visible) { lab_Btdisk.Visible = true; }
                    }
                    break;
                case 2: //Quick Boost
                    if (bHide)
                    {
                        if (lab_Qukboost.Visible) { lab_Qukboost.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Qukboost.Visible) { lab_Qukboost.Visible = true; }
                    }
                    break;
                 case 3: //PC Status
                    if (bHide)
                    {
                        if (lab_Pcstau.Visible) { lab_Pcstau.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Pcstau.Visible) { lab_Pcstau.Visible = true; }
                    }
                    break;
                 case 4: //AT BIOS
                    if (bHide)
                    {
                        if (lab_atBios.Visible) { lab_atBios.Visible = false; }
                    }
                    else
                    {
                        if (!lab_atBios.Visible) { lab_atBios.Visible = true; }
                    }
                    break;
                 case 5: //Integrated Device
                    if (bHide)
                    {
                        if (lab_Inghw.Visible) { lab_Inghw.Visible = false; }
                    }
                    else
                    {
                        if (!lab_Inghw.Visible) { lab_Inghw.Visible = true; }
                    }
                    break;
                 case 6: //Power Management
                    if (bHide)
                    {
                        if (lab_PwrMang.Visible) { lab_PwrMang.Visible = false; }
                    }
                    else
                    {
                        if (!lab_PwrMang.Visible) { lab_PwrMang.Visible = true; }
                    }
                    break;
                 case 7: //Load Default Value
                    if (bHide)
                    {
                        if (lab_LdDef.Visible) { lab_LdDef.Visible = false; }
                    }
                    else
                    {
                        if (!lab_LdDef.Visible) { lab_LdDef.Visible = true; }
                    }
                    break;
                 case 8: //Supper Password
                    if (bHide)
                    {
                        if (lab_SetSvPw.Visible) { lab_SetSvPw.Visible = false; }
                    }
                    else
                    {
                        if (!lab_SetSvPw.Visible) { lab_SetSvPw.Visible = true; }
                    }
                 break;
            }
        }
        
        /// <summary>
        /// Drags the pressed tile under the cursor. The caption is hidden once the cursor is more
        /// than 3 pixels from the press point, the same threshold MouseUp uses to tell a drag from
        /// a click.
        /// </summary>
        private void p0picbx_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox tpicbx = sender as PictureBox;

            Point p = tpicbx.PointToScreen(e.Location);

            // No dragging while a shift animation is under way or when no press was recorded.
            if ((moving == true) || (dwnPos == -1)) { return; }

            if (bLBtnDwn == true)
            {
                int x_diff = Math.Abs(p.X - dwnLoc.X);
                int y_diff = Math.Abs(p.Y - dwnLoc.Y);

                if ((x_diff > 3) || (y_diff > 3))
                {
                    HideLabel(dwnBtn,true);
                }

                // e.X and e.Y are relative to the box, which moves with each event, so subtracting
                // the grab offset keeps the grabbed point under the cursor. Example: grabbed at
                // (10,10) with an event at (15,12) moves the box 5 right and 2 down.
                tpicbx.Left = tpicbx.Left + e.X - Off_x;
                tpicbx.Top = tpicbx.Top + e.Y - Off_y;
            }

        }
        
        // refresh Tab color
        public void fresh_tlab(int ntlab1)
        {
            // Walks all five tabs: the chosen one gets the pressed image and its page background,
            // and only tabs flagged in tlabPressed are reset to normal. A value outside 0 to 4
            // therefore just clears every tab.
            for (int i = 0; i < 5; i++)
            {
                if (i == ntlab1)
                {
                    tlabPressed[i] = true;

                    switch (i)
                    {
                        case 0: panel1.BackgroundImage = Properties.Resources.p3bk1;  tab_ovclk.Image = Properties.Resources.tab_dwn; break; //OVERCLK
                        case 1: panel1.BackgroundImage = Properties.Resources.p3bk2;  tab_btdisk.Image = Properties.Resources.tab_dwn; break; //BOOT DISK
                        case 2: panel1.BackgroundImage = Properties.Resources.p3bk3;  tab_pcstau.Image = Properties.Resources.tab_dwn; break; //PC STATUS
                        case 3: panel1.BackgroundImage = Properties.Resources.p3bk4;  tab_itghw.Image = Properties.Resources.tab_dwn;  break; //INTEGRATED
                        case 4: panel1.BackgroundImage = Properties.Resources.p3bk5;  tab_pwrmang.Image = Properties.Resources.tab_dwn; break; //POWER MGMT.
                    }
                }
                else
                {
                    if (tlabPressed[i]) //check 該欄有沒有被pressed過
                    {
                        tlabPressed[i] = false;
                        switch (i)
                        {
                            case 0: tab_ovclk.Image = Properties.Resources.tab_nor;  break;
                            case 1: tab_btdisk.Image = Properties.Resources.tab_nor; break;
                            case 2: tab_pcstau.Image = Properties.Resources.tab_nor; break;
                            case 3:  tab_itghw.Image = Properties.Resources.tab_nor; break;
                            case 4: tab_pwrmang.Image = Properties.Resources.tab_nor; break;
                        }
                    }
                }
            }//for
        }//fresh_tlab()

        /// <summary>
        /// Opens a tile's function without the drag and click test that MouseUp applies. Unlike
        /// MouseUp, the page cases do not call enable_iconBtn or push 512 onto LstNode, and cases 0
        /// and 1 build the page before switching panels.
        /// </summary>
        private void p0picbx_DoubleClick(object sender, EventArgs e)
        {
            PictureBox topbx = sender as PictureBox;
            // The tile id is parsed from the control name after its first seven characters, as in
            // MouseUp.
            String tpicbxName = topbx.Name.Substring(7);
            Int32 BtnIdx = Int32.Parse(tpicbxName);

            LstNode.Clear();
            switch (BtnIdx)
            {
                case 0:	//OVERCLK
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        fresh_tlab(BtnIdx);
                        show_tlab();
                        ovrclk_page();

                        panel0.Visible = false;
                        panel1.Visible = true;
                        break;
                    }
                case 1:	//BOOT DISK
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        fresh_tlab(BtnIdx);
                        show_tlab();
                        BootDisk_page();

                        panel0.Visible = false;
                        panel1.Visible = true;
                        break;
                    }
                case 2:	//Quick Boost
                    {
                        try
                        {
                            Process.Start(QBoost, "ALNERA");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        break;
                    }
                case 3:	//PC Healthe
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        fresh_tlab(2);
                        show_tlab();
                        panel0.Visible = false;
                        panel1.Visible = true;
                        PCHealth_page();
                        break;
                    }
                case 4:	//AT BIOS
                    try
                    {
                        Process.Start(atBIOS);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;
                case 5:	
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        fresh_tlab(3);
                        show_tlab();
                        panel0.Visible = false;
                        panel1.Visible = true;
                        IntegHw_page();
                        break;
                    }
                case 6:	// Power Management 
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        fresh_tlab(4);
                        show_tlab();
                        panel0.Visible = false;
                        panel1.Visible = true;
                        PwrManag_page();
                        break;
                    }
                case 7:	
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        DialogResult res = MessageBox.Show("Do you want to load default value to CMOS now ?", "Load default", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (res == DialogResult.OK)
                        {
                            // This reset runs over the first il entries of aryItm, not lstIT. Each
                            // value becomes its default cast to ushort, so only the low 16 bits
                            // are kept; no entry is skipped and no change flag is set.
                            for (int i = 0; i < il; i++)
                            {
                                uint uDefVal = aryItm[i].DefValue;
                                aryItm[i].Value = (ushort)uDefVal;
                            }

                        }

                        break;
                    }
                case 8:	//Set Supper Password
                    {
                        if (Program.bSvPwEnable && !Program.bInpwAlready)
                        {
                            InpPwForm inpwfrom = new InpPwForm();
                            DialogResult dr = inpwfrom.ShowDialog();
                            if (dr != DialogResult.OK) { return; }
                        }

                        SetPwForm spw = new SetPwForm();
                        spw.ShowDialog();

                        break;
                    }
                default:
                    return;
            }//switch()						
        }

        /// <summary>
        /// Toggles pinning of the current page and saves the state under Panel_0 in
        /// Program.inifile: Pin is set to 0 or 1, and when pinning, PinPage gets the page number.
        /// </summary>
        private void picbxDock_Click(object sender, EventArgs e)
        {
            if (bDock) //按下後，face unpin
            {
                picbxDock.Image = Properties.Resources.bookmark_on;
                bDock = false;
                // Unpinning is always allowed, whatever page is shown.
                Program.WritePrivateProfileString("Panel_0", "Pin", "0", Program.inifile);
            }
            else
            {
                //如果目前顯示的是login畫面就不做任何事情
                if (PageNum != -1)
                {
                        picbxDock.Image = Properties.Resources.bookmark_dwn;
                        bDock = true;
                        Program.WritePrivateProfileString("Panel_0", "Pin", "1", Program.inifile);

                        //紀錄哪一頁被pin住
                        Program.WritePrivateProfileString("Panel_0", "PinPage", PageNum.ToString(), Program.inifile);
                }
            }
        }

        /// <summary>
        /// Shows InfoForm modally; nothing depends on its result.
        /// </summary>
        private void picbx_cirbtn4_Click(object sender, EventArgs e)
        {
            InfoForm info = new InfoForm();
            info.ShowDialog();
        }

        private void picbx_cirbtn3_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts LiveUpd with the /utb argument; if the start fails, the message is shown
                // and the form stays as it is.
                Process.Start(LiveUpd, "/utb");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void picbx_cirbtn2_MouseClick(object sender, MouseEventArgs e)
        {
            // The help path is built by plain concatenation, so Program.CurrentPath must already
            // end with a path separator.
            String f1 = Program.CurrentPath;
            Process[] hh = Process.GetProcessesByName("hh");
		
			int language = Program.LangId;
		
			f1 += "Lang\\ENG\\TouchBIOS.chm";

           // If any process named hh is running, the main window of the first one found is brought
           // forward instead of starting another copy.
           if (hh.Length > 0)
            {
                SetForegroundWindow(hh[0].MainWindowHandle);
                return;
            }
            else
            {
                try
                {
                    // Starting a file path opens it through its shell association; failures appear
                    // in an error message box.
                    Process.Start(f1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                        "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
          
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unregisters this form as a message filter so it no longer sees the application's
            // messages once the form has closed.
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Drops right mouse button messages for the whole application, in both client and
        /// non-client areas. Returning true stops a message before any control receives it, so
        /// 0x204 never reaches a control, while every other message returns false and is dispatched
        /// as usual.
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0xA4: //WM_NCRBUTTONDOWN
                case 0xA5: //WM_NCRBUTTONUP
                case 0xA6: //WM_NCRBUTTONDBLCLK
                    {
                        return true;
                    }
            }

            switch (m.Msg)
            {
                case 0x204: //WM_RBUTTONDOWN
                case 0x205: //WM_RBUTTONUP
                case 0x206: //WM_RBUTTONDBLCLK
                    {
                        return true;
                    }
            }

            return false;
        }

        /// <summary>
        /// The three handlers that follow swap the button image for hover, leave and press states.
        /// </summary>
        private void picbx_cirbtn5_MouseEnter(object sender, EventArgs e)
        {
            picbx_cirbtn5.Image = Properties.Resources.cirbtn5_on; //語言切換on
        }

        private void picbx_cirbtn5_MouseLeave(object sender, EventArgs e)
        {
            picbx_cirbtn5.Image = Properties.Resources.cirbtn5_nor; //語言切換nor
        }

        private void picbx_cirbtn5_MouseDown(object sender, MouseEventArgs e)
        {
            picbx_cirbtn5.Image = Properties.Resources.cirbtn5_dwn; //語言切換down
        }

        private void picbx_cirbtn5_MouseUp(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Shows the SetLang dialog and, on OK, starts the restart target and then closes this
        /// form. If the start throws, the form stays open and the error is shown in a message box.
        /// </summary>
        private void picbx_cirbtn5_MouseClick(object sender, MouseEventArgs e)
        {
            SetLang slang = new SetLang();
            DialogResult r = slang.ShowDialog();
            if (r == DialogResult.OK)
            {
                try
                {
                    Process.Start(restart);
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "picbx_cirbtn5_MouseClick");
                }
            }
        }
    }//class

    /// <summary>
    /// Writes timestamped lines to one text file, opening and closing it on every call so no handle
    /// stays open between writes.
    /// </summary>
    class LogFile
    {
        private String logfile;

        /// <summary>
        /// Logs to Log.txt in the current folder until Form1_Load makes the LogFile it keeps.
        /// </summary>
        public LogFile()
        {
            // A relative name, resolved against the process's current directory whenever a line is
            // written.
            logfile = "Log.txt";
        }

        /// <summary>
        /// FileMode.Create makes an empty file at path, truncating any existing one, so each
        /// LogFile built this way starts a fresh log.
        /// </summary>
        public LogFile(String path)
        {
            //建立空白log file
            FileStream fs1 = new FileStream(path, FileMode.Create, FileAccess.Write);
            logfile = path;

            fs1.Close();
        }

        public void wrLog(String log)
        {
            // Append mode creates the file if it is missing and adds to its end otherwise.
            FileStream fs1 = new FileStream(logfile, FileMode.Append, FileAccess.Write);
            StreamWriter sw1 = new StreamWriter(fs1);
            DateTime dtNow = DateTime.Now;
            // Each line starts with the local time in month/day/year and 24-hour format, followed
            // by " - " and the message.
            String info = String.Format("{0:MM/dd/yyyy HH:mm:ss} - {1}", dtNow, log);

            sw1.WriteLine(info);

            // Closing the writer flushes the buffered line to the file before the stream is
            // closed.
            sw1.Close();
            fs1.Close();
        }
    }
}
