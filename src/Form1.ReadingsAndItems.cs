/*
 * Reads hardware values through native functions on Program, either directly or through
 * call_sean_func, and writes them into dashboard labels. It also builds the overclock page from
 * the framework table lstFT and the item table lstIT, and animates icons sliding into new slots
 * while one is dragged. Timer handlers and the two thread loops run off the UI thread, so each one
 * reaches the controls through a synchronous Invoke of a delg_ method. ShowNode and show_item both
 * place rows by the shared counter idx0, so a caller sets idx0 before ShowNode and show_item
 * continues from where ShowNode stopped. During a drag, t3 picks which icons shift and starts t4
 * for ordinary slots and t5 for the slot 4/5 crossing, and each of t4 and t5 turns itself off when
 * its icons have arrived.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Principal;
using CustomControls;
using System.Drawing.Drawing2D;

namespace brilaRio
{
	public partial class Form1 : Form, IMessageFilter
	{
        /// <summary>
        /// Runs on the UI thread, called through Invoke from t2_handler or Thd_PcHealth. It
        /// refreshes voltage, temperature and fan labels from call_sean_func sub-functions, between
        /// a leading call to sub-function 25 and a closing call to 32 whose results are discarded.
        /// </summary>
        private void delg_PcHealth()
        {
            // Starting intNend at 0 rather than -1 lets the first loop check pass; a branch sets
            // it to -1 when a value has no closing colon, and that ends the scan.
            int intNend = 0;
            int intNstart = 0;

            // Its result is not used; only the call order matters here, with 25 before the
            // readings and 32 after them.
            call_sean_func(25);
            val_Vcore.Text = call_sean_func(5);
            // The DRAM voltage label is only refreshed on AMD, so on other CPU types it keeps
            // whatever text it already had.
            if (cpuType == CPU_TYPE.AMD)
            {
                val_dramV.Text = call_sean_func(6);
            }
            // Cel is appended to the raw text from sub-functions 2 and 1; no number parsing is
            // done.
            val_CurSysT.Text = call_sean_func(2) + Cel;
            val_CpuT.Text = call_sean_func(1) + Cel;

            // The fan text is a run of name:value pairs, each part ended by a colon. For example,
            // "CPU Fan:1200 RPM:System Fan 2:800 RPM:" sets the CPU fan label to "1200 RPM" and
            // the second system fan label to "800 RPM". A name with no value after it shows
            // "0 RPM" and ends the text.
            string strFans = call_sean_func(24);
            // The -1 test must come first: after a value with no closing colon a branch sets
            // intNstart to 0, and without that short-circuit the scan would start again from the
            // beginning of the text.
            while (intNend != -1 && (intNend = strFans.IndexOf(':', intNstart)) != -1)
            {
                // Segments of zero or one character, such as the empty one between "::", are
                // skipped by moving just past their colon.
                if ((intNend - intNstart) < 2)
                {
                    intNstart = intNend + 1;
                    continue;
                }
                string ff = strFans.Substring(intNstart, intNend - intNstart);
                // Names are lower-cased before matching, and the tests run in a fixed order: "cpu"
                // wins over everything, then "power", then sys/fan names with digits 1 to 5, then
                // sys/fan names with no digit.
                ff = ff.ToLower();
                // For example, "CPU Opt Fan" contains "cpu" and so fills the CPU fan label, even
                // though it also contains "fan".
                if (ff.Contains("cpu"))
                {
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurCpuF.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurCpuF.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if (ff.Contains("power"))
                {
                    // A name such as "Power Fan" lands here because "power" is tested before the
                    // sys/fan branches.
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurPwrF.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurPwrF.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if ((ff.Contains("sys") || ff.Contains("fan")) && ff.Contains('1'))
                {
                    // Digits are found anywhere in the name, so "Sys Fan 12" matches this '1'
                    // branch before the '2' test is ever reached.
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF1.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF1.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if ((ff.Contains("sys") || ff.Contains("fan")) && ff.Contains('2'))
                {
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF2.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF2.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if ((ff.Contains("sys") || ff.Contains("fan")) && ff.Contains('3'))
                {
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF3.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF3.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if ((ff.Contains("sys") || ff.Contains("fan")) && ff.Contains('4'))
                {
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF4.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF4.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if ((ff.Contains("sys") || ff.Contains("fan")) && ff.Contains('5'))
                {
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF5.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF5.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else if (ff.Contains("sys") || ff.Contains("fan"))
                {
                    // A sys/fan name with none of the digits 1 to 5, such as "System Fan", fills
                    // the first system fan label, the same one used by the '1' branch.
                    intNstart = intNend + 1;
                    if ((intNend = strFans.IndexOf(':', intNstart)) != -1)
                    {
                        val_CurSysF1.Text = strFans.Substring(intNstart, intNend - intNstart);
                    }
                    else
                    {
                        val_CurSysF1.Text = "0 RPM";
                    }
                    intNstart = intNend + 1;
                    continue;
                }
                else
                {
                    // An unknown name skips only its own segment, so its value is read next as a
                    // name. With "Pump:900 RPM:", "pump" matches nothing, then "900 rpm" also
                    // matches nothing and is skipped in turn.
                    intNstart = intNend + 1;
                }
            }
            call_sean_func(32);
        }

        /// <summary>
        /// One tick of t5. It steps the single icon at slot 4/5 (button ssftbtnNum) through the
        /// specSftPnt1 path, one point per tick, and finishes by stopping t5 and calling HideLabel
        /// for that button's slot.
        /// </summary>
        private void delg_specSftIcon()
        {
            // BringToFront keeps this icon drawn above the icons that t4 is moving at the same
            // time.
            PictureBox pb = LstPicbx[ssftbtnNum];
            pb.BringToFront();
            if (bLeftShft)
            {
                // For a left shift, t3_handler starts SpeSftIdx at 5, so the icon visits points 5,
                // 4, 3, 2, 1, 0 over six ticks, and the seventh tick finds -1 and finishes.
                if (SpeSftIdx >= 0)
                {
                    pb.Left = specSftPnt1[SpeSftIdx].X;
                    pb.Top = specSftPnt1[SpeSftIdx].Y;
                    SpeSftIdx--;
                }
                else
                {
                    // aryLocBtn maps a slot to a button number; the loop looks up the slot now
                    // holding this button and passes both to HideLabel.
                    t5.Enabled = false;
                    for (int i = 0; i < Program.num_of_btn; i++)
                    {
                        if (aryLocBtn[i] == ssftbtnNum)
                        {
                            HideLabel(ssftbtnNum, i, false);
                            break;
                        }
                    }
                }
            }
            else
            {
                // For a right shift the walk starts at 1 and climbs to 6, so specSftPnt1 needs at
                // least seven points, indices 0 to 6, and the tick that finds 7 finishes.
                if (SpeSftIdx < 7)
                {
                    pb.Left = specSftPnt1[SpeSftIdx].X;
                    pb.Top = specSftPnt1[SpeSftIdx].Y;
                    SpeSftIdx++;
                }
                else
                {
                    t5.Enabled = false;
                    for (int i = 0; i < Program.num_of_btn; i++)
                    {
                        if (aryLocBtn[i] == ssftbtnNum)
                        {
                            HideLabel(ssftbtnNum, i, false);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One tick of t4. sft_time, advanced by t4_handler after each call, drives the icons
        /// listed in LstNdSftLoc: ticks 0 to 4 slide them horizontally, tick 5 snaps them onto the
        /// neighbouring slot, and tick 6 ends the move. Only Left changes; Top is never touched
        /// here.
        /// </summary>
        private void delg_SftIcon()
        {
            int tmpBtnNum;
            PictureBox pb;
            int tmpCnt;
            if (sft_time < 6)
            {
                foreach (int n in LstNdSftLoc)
                {
                    tmpBtnNum = LstBtnLoc[n];
                    pb = LstPicbx[tmpBtnNum];
                    // The offset is taken from the icon's own slot aryPnt[n] every tick, not from
                    // its current Left, so each step is absolute and lost ticks do not add up.
                    if (sft_time < 5)
                    {
                        if (bLeftShft)
                        {
                            // Worked steps: sft_time 0 to 4 give offsets of 21, 42, 63, 84 and 105
                            // pixels to the left of aryPnt[n].
                            pb.Left = aryPnt[n].X - (sft_time + 1) * 21;
                        }
                        else
                        {
                            pb.Left = aryPnt[n].X + (sft_time + 1) * 21;
                        }
                    }
                    else
                    {
                        // On tick 5 the icon is placed exactly on the neighbouring slot, so any
                        // difference between 105 pixels and the real slot spacing is absorbed
                        // here.
                        if (bLeftShft)
                        {
                            pb.Left = aryPnt[(n - 1)].X;
                        }
                        else
                        {
                            pb.Left = aryPnt[(n + 1)].X;
                        }
                    }
                }
            }
            else
            {
                // Tick 6 stops t4 and clears moving before the labels are updated, so a tick that
                // arrives late finds the timer already off.
                t4.Enabled = false;
                moving = false;
                foreach (int i in LstNdSftLoc)
                {
                    tmpBtnNum = LstBtnLoc[i];
                    for (tmpCnt = 0; tmpCnt < Program.num_of_btn; tmpCnt++)
                    {
                        if (aryLocBtn[tmpCnt] == tmpBtnNum)
                        {
                            HideLabel(tmpBtnNum, tmpCnt, false);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This function is to update the value of CPU frequency and temperature on GUI DashBoard
        /// </summary>
        /// <param name="">none</param>
        /// <returns>none</returns>
        private void delg_ShwCpuFreqAndTemp()
        {
            int i;
            int tmpIdx = 0;
            int tmpCore = 0;
            string shwStr;
            StringBuilder retStr = new StringBuilder(BUFSIZE);
            // This first call with selector 2 is made for its side effect; retStr is overwritten
            // by the per-core calls below.
            Program.pfGBFunc(2, 0, retStr, IntPtr.Zero);
            // Each per-core group is found by its first label's name. The numCore labels for cores
            // 0, 1, … must sit in consecutive positions of innerPanel.Controls right after it.
            for (i = 0; i < innerPanel.Controls.Count; i++)
            {
                Label lab = innerPanel.Controls[i] as Label;
                if (lab != null)
                {

                    // For "tcore0", selector 5 fills one label per core. For example, with numCore
                    // 4 the labels at i, i+1, i+2 and i+3 get cores 0 to 3.
                    shwStr = "tcore0";
                    if (lab.Name == shwStr)
                    {
                        tmpIdx = i;
                        for (tmpCore = 0; tmpCore < numCore; tmpCore++)
                        {
                            Program.pfGBFunc(5, (uint)tmpCore, retStr, IntPtr.Zero);
                            lab.Text = retStr.ToString();
                            tmpIdx++;
                            // After the loop, lab is the control just past the last core label, so
                            // the "ntcore0" and "ct0" tests below can match it in the same pass of
                            // the outer loop.
                            lab = innerPanel.Controls[tmpIdx] as Label;
                        }
                    }

                    shwStr = "ntcore0";
                    if (lab.Name == shwStr)
                    {
                        // IndexOf is used here instead of i because lab may already have been
                        // moved forward by the group above.
                        tmpIdx = innerPanel.Controls.IndexOf(lab);
                        for (tmpCore = 0; tmpCore < numCore; tmpCore++)
                        {
                            Program.pfGBFunc(4, (uint)tmpCore, retStr, IntPtr.Zero);
                            lab.Text = retStr.ToString();
                            tmpIdx++;
                            lab = innerPanel.Controls[tmpIdx] as Label;
                        }
                    }

                    shwStr = "ct0";
                    if (lab.Name == shwStr)
                    {
                        tmpIdx = innerPanel.Controls.IndexOf(lab);
                        for (tmpCore = 0; tmpCore < numCore; tmpCore++)
                        {
                            Program.pfGBFunc(3, (uint)tmpCore, retStr, IntPtr.Zero);
                            lab.Text = retStr.ToString();
                            tmpIdx++;
                            lab = innerPanel.Controls[tmpIdx] as Label;
                        }
                    }

                    continue;
                }
            }
        }

        /// <summary>
        /// This function is to pass sub function number to DLLs to update the specific value
        /// </summary>
        /// <param name="func">func:function number</param>
        /// <returns>pointer of string with the specific value</returns>
        public string call_sean_func(Int32 func)
        {
            // A new builder of BUFSIZE capacity is made for each call, so text from one
            // sub-function never carries over into the next; the second argument is always 0.
            StringBuilder retStr = new System.Text.StringBuilder(BUFSIZE);
            Program.pfDLL_Function(func,0,retStr);
            return retStr.ToString();
        }
        /// <summary>
        /// This function is to add or remove event handler
        /// </summary>
        /// <param name="bRemove">bRemove:true->remove, false:add</param>
        /// <returns>none</returns>
        public void RemoveEventHandler(bool bRemove)
        {

            PictureBox pb;
            // Covers slots 0 to num_of_btn-1 and reaches each PictureBox through LstBtnLoc, which
            // maps a slot to a button number.
            for (int i = 0; i < Program.num_of_btn; i++)
            {
                int drawingControlId = LstBtnLoc[i];
                pb = LstPicbx[drawingControlId];
                if (bRemove == true)
                {
                    // Removing with a new delegate instance works because delegates compare equal
                    // when they have the same target and method.
                    pb.MouseDown -= new MouseEventHandler(p0picbx_MouseDown);
                    pb.MouseMove -= new MouseEventHandler(p0picbx_MouseMove);
                    pb.MouseUp -= new MouseEventHandler(p0picbx_MouseUp);
                }
                else
                {
                    // Adding does not check for an existing subscription, so two calls with false
                    // attach each handler twice; add and remove calls have to be paired.
                    pb.MouseDown += new MouseEventHandler(p0picbx_MouseDown);
                    pb.MouseMove += new MouseEventHandler(p0picbx_MouseMove);
                    pb.MouseUp += new MouseEventHandler(p0picbx_MouseUp);
                }
            }
        }

        /// <summary>
        /// This thread function used to update value Frequency and Temperature on DashBoard
        /// </summary>
        /// <param name="">none</param>
        /// <returns>none</returns>
        public void Thd_ShwMITcs()
		{
			// Worker-thread loop with no exit condition; the thread runs until it is ended from
			// outside.
			ShwMITCallback c = delg_ShwMITcs;
			while ( true )
			{
                // Invoke blocks until delg_ShwMITcs has run on the UI thread, so the real period
                // is 4 seconds plus the time that update takes.
                this.Invoke( c, new object[] { });
				System.Threading.Thread.Sleep( 4000 );
			}
		}

        /// <summary>
        /// Same pattern as Thd_ShwMITcs, driving delg_PcHealth every 2 seconds plus the update
        /// time.
        /// </summary>
        public void Thd_PcHealth()
        {
            PcHealthCback c = delg_PcHealth;
            while (true)
            {
                this.Invoke(c, new object[] { });
                System.Threading.Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Timer event of t1, to call delg_ShwMITcs
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        /// <returns>none</returns>
        public void t1_handler(object sender, System.Timers.ElapsedEventArgs e)
        {
            ShwMITCallback c = delg_ShwMITcs;
            // Elapsed handlers with these arguments run on a thread-pool thread, so the UI work is
            // sent to the form's thread with a blocking Invoke.
            Invoke(c, new object[] { });
        }

        /// <summary>
        /// Timer t2 handler; runs delg_PcHealth on the UI thread. enable_t2 switches it on and off.
        /// </summary>
        public void t2_handler(object sender, System.Timers.ElapsedEventArgs e)
        {
            PcHealthCback c = delg_PcHealth;
            Invoke(c, new object[] { });
        }

        /// <summary>
        /// Timer event of t3, to move Icon
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        /// <returns>none</returns>
        public void t3_handler(object sender, System.Timers.ElapsedEventArgs e)
        {
            int tmpLoc = 0;
            // delg_retPos turns the cursor position into a slot index on the UI thread; -1 means
            // the cursor is over no slot.
            retPosCback c = delg_retPos;

            tmpLoc = (Int32)Invoke(c, new object[] { Cursor.Position });

            // Results of -1, or num_of_btn and above, are ignored, and so is the slot the dragged
            // icon already occupies (prePos).
            if (tmpLoc != -1 && tmpLoc < Program.num_of_btn)
            {
                nowPos = tmpLoc;
                if (nowPos != prePos)
                {
                    // Debounce: the cursor must stay on the same new slot for three ticks in a
                    // row. The first tick records it in stopPos with scount 0, the second raises
                    // scount to 1, and the third starts the shift.
                    if (nowPos != stopPos)
                    {
                        stopPos = nowPos;
                        scount = 0;
                        return;
                    }
                    else if (scount == 1)
                    {
                        // t3 stays off while icons move; it is not turned back on here.
                        t3.Enabled = false;
                        moveform = prePos;
                        moveto = nowPos;
                        prePos = nowPos;
                        sft_time = 0;
                        if (LstNdSftBtn.Count > 0)
                        {
                            LstNdSftBtn.Clear();
                        }
                        // Dragging to a higher slot shifts the icons in between one slot lower.
                        // For example, from slot 2 to slot 4, the icons at slots 3 and 4 move to 2
                        // and 3, and bLeftShft tells the tick handlers to move them left.
                        if (moveform < moveto)
                        {
                            bLeftShft = true;
                            // Slots whose button is not found by FindInControls are skipped and do
                            // not move.
                            for (int i = moveform + 1; i <= moveto; i++)
                            {
                                int tmpBtnNum;
                                int tmpLocPic;
                                tmpBtnNum = LstBtnLoc[i];
                                tmpLocPic = FindInControls(tmpBtnNum);
                                if (tmpLocPic != -1)
                                {
                                    // The icon leaving slot 5 is kept out of LstNdSftBtn; it
                                    // follows the specSftPnt1 path on t5 instead of the plain
                                    // horizontal step.
                                    if (i == 5) // special case
                                    {
                                        bSpeShft = true;
                                        ssftbtnNum = tmpBtnNum;
                                        SpeSftBtnIdx = tmpLocPic;
                                        continue;
                                    }
                                    // Built from the control index, the slot i it is now in and
                                    // the slot i - 1 beside it.
                                    MOVEINFO move = new MOVEINFO(tmpLocPic, i, i - 1);
                                    LstNdSftBtn.Add(move);
                                }
                            }
                        }
                        else
                        {
                            bLeftShft = false;
                            // The reverse case walks down from moveform - 1 to moveto. Here slot 4
                            // is the one handed to the t5 path, the other side of the same 4/5
                            // boundary.
                            for (int i = moveform - 1; i >= moveto; i--)
                            {
                                int tmpBtnNum;
                                int tmpLocPic;
                                tmpBtnNum = LstBtnLoc[i];
                                tmpLocPic = FindInControls(tmpBtnNum);
                                if (tmpLocPic != -1)
                                {
                                    if (i == 4) // special case
                                    {
                                        bSpeShft = true;
                                        ssftbtnNum = tmpBtnNum;
                                        SpeSftBtnIdx = tmpLocPic;
                                        continue;
                                    }
                                    MOVEINFO move = new MOVEINFO(tmpLocPic, i, i + 1);
                                    LstNdSftBtn.Add(move);
                                }
                            }
                        }
                        // t4 is always started; t5 only when an icon crosses the 4/5 boundary, so
                        // the two animations can run at the same time.
                        t4.Enabled = true;
                        if (bSpeShft)
                        {
                            // The start index matches the direction walked in delg_specSftIcon: 5
                            // counting down for a left shift, 1 counting up for a right shift.
                            if (bLeftShft)
                            {
                                SpeSftIdx = 5;
                            }
                            else
                            {
                                SpeSftIdx = 1;
                            }
                            t5.Enabled = true;
                        }
                    }
                    else
                    {
                        // Second tick on the same candidate slot; the next matching tick takes the
                        // scount == 1 branch.
                        scount++;
                    }
                }
            }
        }

        /// <summary>
        /// Timer event of t4, to call delg_SftIcon
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        /// <returns>none</returns>
        public void t4_handler(object sender, System.Timers.ElapsedEventArgs e)
        {
            SftIconCback c = delg_SftIcon;
            Invoke(c, new object[] { });
            // Incremented only after Invoke returns, so delg_SftIcon sees sft_time 0 on the first
            // tick and 6 on its seventh and final tick.
            sft_time++;
        }
        /// <summary>
        /// Timer event of t5, to call delg_specSftIcon
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        /// <returns>none</returns>
        public void t5_handler(object sennder, System.Timers.ElapsedEventArgs e)
        {
            // Timer t5 handler; each tick moves the slot 4/5 icon one point along specSftPnt1.
            SpecSftIconCback c = delg_specSftIcon;
            Invoke(c, new object[] { });
        }
        /// <summary>
        /// Timer event of t6, to call delg_ShwCpuFreqAndTemp
        /// </summary>
        /// <param name="sender">null</param>
        /// <param name="e">null</param>
        /// <returns>none</returns>
        public void t6_handler(object sennder, System.Timers.ElapsedEventArgs e)
        {
            // Timer t6 handler; enable_t6 controls it, and ovrclk_page turns it off.
            ShwCpuftCback c = delg_ShwCpuFreqAndTemp;
            Invoke(c, new object[] { });
        }

        public ushort GetBiosBufVal(ushort tuid)
        {
            return 99;
        }

        public bool ChkR7Status(ushort tuid)
        {
            return false;
        }
        /// <summary>
        /// This function is to search the item in mainframework
        /// </summary>
        /// <param name="item_name">item_name: the item that we want to search</param>
        /// <param name="len">len: the length of name of the item</param>
        /// <returns>TUID</returns>
        public ushort search_mainFramework(string item_name,int len)
        {
            // Returns the first match in lstFT order. Contains is case-sensitive, so "m.i.t."
            // would not match "M.I.T.".
            foreach (DFRAMETABLE mfw in lstFT)
            {
                if (mfw.Desc.Contains(item_name))
                {
                    // len -1 accepts any description containing item_name. Otherwise the length
                    // must match too: ("M.I.T.", 6) skips "M.I.T. Current Status" (21 characters)
                    // and matches only the entry named exactly "M.I.T.".
                    if (len == -1)
                    {
                        return mfw.TUID;
                    }
                    else if (mfw.Desc.Length == len)
                    {
                        return mfw.TUID;
                    }
                }
            }
            //not found
            return 99;
        }
        /// <summary>
        /// This function is to show tree structure on innerpanel.
        /// If it is FRAMEWORK, it will show them on innerPanel.
        /// </summary>
        /// <param name="IsFramework">IsFramework: True->FrameWork, False->Item.</param>
        /// <param name="node">node: TUID</param>
        /// <returns>none</returns>
        public void ShowNode(bool IsFramework, ushort node)
        {
            Label lab;
            int idx;
            // Only the framework case lays out labels; with IsFramework false the method just
            // recomputes the scrollbar.
            if (IsFramework)
            {
                // Clearing here means ShowNode always starts a fresh page; show_item, called
                // afterwards, only adds to it.
                if (innerPanel.Controls.Count > 0)
                {
                    innerPanel.Controls.Clear();
                }
                // One label is added for every lstFT entry whose Node equals node, in table order.
                foreach (DFRAMETABLE mfw in lstFT)
                {
                    if ( mfw.Node == node )
                    {
                        idx = 0;
                        // On AMD the current-status entry is left out, and "Miscellaneous
                        // Settings" is always left out; the continue inside the switch moves on to
                        // the next entry in the foreach.
                        if( cpuType == CPU_TYPE.AMD && mfw.Desc == "M.I.T. Current Status" )
                            continue;
                        lab = new Label();
                        switch (mfw.Desc)
                        {
                            // Descriptions not listed below keep an empty Name. Only Text is
                            // translated, so each Name follows the untranslated Desc.
                            case "Miscellaneous Settings":
                                continue;
                            case "M.I.T.":
                                lab.Name = "lab_MIT";
                                break;
                            case "M.I.T. Current Status":
                                lab.Name = "lab_MITcs";
                                break;
                            case "Advanced Frequency Settings":
                                lab.Name = "lab_AdvFreqSet";
                                break;
                            case "Advanced Memory Settings":
                                lab.Name = "lab_AdvMemSet";
                                break;
                            case "Advanced CPU Core Features":
                                lab.Name = "lab_AdvCPUFea";
                                break;
                            case "Advanced Voltage Settings":
                                lab.Name = "lab_AdvVoltSet";
                                break;
                            case "Channel A Timing Settings":
                                lab.Name = "lab_ChaATmSet";
                                break;
                            case "Channel B Timing Settings":
                                lab.Name = "lab_ChaBTmSet";
                                break;
                            case "Channel C Timing Settings":
                                lab.Name = "lab_ChaCTmSet";
                                break;
                            case "Channel D Timing Settings":
                                lab.Name = "lab_ChaDTmSet";
                                break;
                            case "CPU":
                                lab.Name = "lab_CpuInAvs";
                                break;
                            case "DRAM":
                                lab.Name = "lab_DramInAvs";
                                break;
                            case "3D Power Control":
                                lab.Name = "lab_3DPwrCtrl";
                                break;
                            case "CPU Core Voltage Control":
                                lab.Name = "lab_CpuCoreVoltCtrl";
                                break;
                            case "DRAM Voltage Control":
                                lab.Name = "lab_DramVoltCtrl";
                                break;
                            case "Chipset Voltage Control":
                                lab.Name = "lab_ChipVoltCtrl";
                                break;
                            default:
                                break;
                        }
                        lab.Text = GetMultiLangString(mfw.Desc);
                        lab.TextAlign = ContentAlignment.MiddleCenter;
                        lab.ForeColor = Color.GhostWhite;
                        lab.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        // idx is reset to 0 for each entry, so Y is simply idx0 times the row
                        // height. For example, idx0 3 puts a label at y 219 under node 1 (73-pixel
                        // rows) and at y 105 under any other node (35-pixel rows).
                        if (node == 1)
                        {
                            idx = idx + (idx0 * 73);
                            lab.Image = Properties.Resources.bar2;
                            lab.Size = new Size(650, 70);
                        }
                        else
                        {
                            idx = idx + (idx0 * 35);
                            lab.Image = Properties.Resources.bar2;
                            lab.Size = new Size(440, 33);
                        }
                        lab.Location = new Point(0, idx);
                        // Every framework label shares label_Click and is added before idx0
                        // advances, so the next entry, or show_item, lands on the following row.
                        lab.Click += new EventHandler(label_Click);
                        innerPanel.Controls.Add(lab);
                        idx0++;
                    }
                }
            }

            // Runs on both paths so the scrollbar matches the panel's current content.
            need_VScroll();
        }
        /// <summary>
        /// This function is to define whether we need to show VScroll or not
        /// </summary>
        /// <param name="none">none</param>
        /// <returns>none</returns>
        public void need_VScroll()
        {
            //Set scroll property.
            customScrollbar1.Minimum = 0;
            customScrollbar1.Maximum = innerPanel.DisplayRectangle.Height;  //client height + off-screen height. 
            // Integer division: with a display height of 1400, a scrollbar height of 350 and a
            // panel height of 400, LargeChange is 1400/350 + 400 = 404.
            customScrollbar1.LargeChange = (customScrollbar1.Maximum / customScrollbar1.Height) + (innerPanel.Height);
            customScrollbar1.SmallChange = 15;
            // AutoScrollPosition.Y is zero or negative when the panel is scrolled, so its absolute
            // value gives the scrollbar position.
            customScrollbar1.Value = System.Math.Abs(innerPanel.AutoScrollPosition.Y);

            // The custom bar is shown only when the panel reports a vertical scrollbar alone; Both
            // or Horizontal hides it.
            ScrollBars visibleScrollbars = GetVisibleScrollbars(innerPanel);
            if (visibleScrollbars == ScrollBars.Vertical)
            {
                // outerPanel1 width is only set on the shown path; hiding the bar leaves the width
                // as it was.
                outerPanel1.Width = shwbarwidth;
                customScrollbar1.Visible = true;
            }else {
                customScrollbar1.Visible = false;
            }
            // Focus goes back to innerPanel, which keeps mouse-wheel and key scrolling on the
            // panel.
            innerPanel.Focus();
        }
        /// <summary>
        /// This function is to get BCLK and Memory Multipler
        /// </summary>
        /// <param name="">none</param>
        /// <returns>none</returns>
        public void GetBCLK()
        {
            string keyword;
            int nstart = 0;
            int nend = 0;
            double ddrClock = 0;
            // The text from sub-function 8 must contain '(' followed later by 'X'. The digits
            // between them become iBCLK: for example "(100X36)" gives 100.
            keyword = call_sean_func(8);
            nstart = keyword.IndexOf('(');
            // If no 'X' follows the '(', nend is -1, the Substring length goes negative and
            // Substring throws; int.Parse also throws if that span is not a plain integer.
            nend = keyword.IndexOf('X', nstart + 1);
            keyword = keyword.Substring(nstart + 1, nend - nstart - 1);
            iBCLK = int.Parse(keyword);
            keyword = DefRtlDramF;
            // Split breaks the text at every character that is neither a digit nor '.', and
            // joining with null glues the pieces together. For example, "2133 MHz" becomes "2133".
            keyword = String.Join(null, System.Text.RegularExpressions.Regex.Split(keyword, "[^.\\d]"));
            ddrClock = double.Parse(keyword);
            // The multiplier is the DRAM clock over the base clock; for example 2133 / 100 gives
            // 21.33. Both must be set before this runs.
            memMultipler = ddrClock / iBCLK;
        }
        /// <summary>
        /// This function is to enable or disable timer t1 which is to update the value regularly
        /// </summary>
        /// <param name="bEnable">bEnable == true(Enable t1), bEnable == false(Disable t1)</param>
        /// <returns>none</returns>
        public void enable_t1(bool bEnable)
        {
            // Changes Enabled only when it differs from the request. t1 drives delg_ShwMITcs
            // through t1_handler.
            if (bEnable)
            {
                if (t1.Enabled == false)
                {
                    t1.Enabled = true;
                }
            }
            else
            {
                if (t1.Enabled == true)
                {
                    t1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Same on/off guard for t2, which drives delg_PcHealth through t2_handler.
        /// </summary>
        public void enable_t2(bool bEnable)
        {
            if (bEnable)
            {
                if (t2.Enabled == false)
                {
                    t2.Enabled = true;
                }
            }
            else
            {
                if (t2.Enabled == true)
                {
                    t2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This function is to enable or disable timer t6 which is to update cpu temperature/frequency regularly
        /// </summary>
        /// <param name="bEnable">bEnable == true(Enable t6), bEnable == false(Disable t6)</param>
        /// <returns>none</returns>
        public void enable_t6(bool bEnable)
        {
            // Same on/off guard for t6, which drives delg_ShwCpuFreqAndTemp through t6_handler.
            if (bEnable)
            {
                if (t6.Enabled == false)
                {
                    t6.Enabled = true;
                }
            }
            else
            {
                if (t6.Enabled == true)
                {
                    t6.Enabled = false;
                }
            }
        }
        /// <summary>
        /// This function is to show item on innerpanel
        /// </summary>
        /// <param name="tuid">tuid: tree structure ID, used to figure out which item we need to show</param>
        /// <param name="keyword">keyword: currently not used</param>
        /// <returns>none</returns>
        public void show_item(ushort tuid,string keyword)
        {
            Label lab;
            ComboBox cmbx;
            // Every lstIT entry whose Node equals tuid can add one row (a label plus a combo box)
            // at y = idx0 * 35. Rows follow table order and idx0 rises once per row added.
            int count = lstIT.Count;
            for (int i = 0; i < count; i++)
            {
                DITEMTABLE mitem = lstIT[i];
                string mTmp = "";
                if (mitem.Node == tuid)
                {
                    mTmp = mitem.Desc.ToLower();
                    // Several "extreme memory profile" entries can exist. The words "profile1" and
                    // "profile2" in each entry's option text are checked against bSupXMP1 and
                    // bSupXMP2, so only the entries whose option set fits the supported profiles
                    // are shown.
                    if (mTmp.Contains("extreme memory profile"))
                    {
                        string stmp = Encoding.UTF8.GetString(mitem.TxtItem);
                        int ntmp1 = 0;
                        int ntmp2 = 0;
                        stmp = stmp.ToLower();
                        ntmp1 = stmp.IndexOf("profile1");
                        ntmp2 = stmp.IndexOf("profile2");
                        // With neither profile supported, every XMP entry is hidden; with both,
                        // only entries whose options name both profiles are shown.
                        if (bSupXMP1 == false && bSupXMP2 == false)
                        {
                            continue;
                        }else if(bSupXMP1 == true && bSupXMP2 == true ){
                            if (ntmp1 == -1)
                            {
                                continue;
                            }
                            if (ntmp2 != -1)
                            {
                                ;//do nothing
                            }else {
                                continue;
                            }
                        }
                        else if (bSupXMP1 == true)
                        {
                            // Only profile 1 supported: the entry must name profile1 and must not
                            // name profile2.
                            if (ntmp1 == -1)
                            {
                                continue;
                            }
                            if (ntmp2 == -1)
                            {
                                ;//do nothing
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Only profile 2 supported: the entry must name profile2 and must not
                            // name profile1.
                            if (ntmp1 != -1)
                            {
                                continue;
                            }
                            if (ntmp2 == -1)
                            {
                                continue;
                            }
                        }
                    }
                    // Entries whose lower-cased description contains one of these fragments are
                    // never shown; "usb support" is matched exactly, so longer descriptions that
                    // merely contain it still appear.
                    if ( mTmp.Contains("local apic mod")
                        || mTmp.Contains("interrupt remap")
                        || mTmp.Contains("coherency suppo")
                        || mTmp.Contains("ats suppo")
                        || mTmp.Contains("pass-throuch dm")
                        || mTmp.Contains("vcore current prote")
                        || mTmp.Contains("imc current prote")
                        || mTmp.Contains("ddr ch(a/b) current prote")
                        || mTmp.Contains("ddr ch(c/d) current prote")
                        || mTmp.Contains("resume by alar")
                        || mTmp.Contains("usb transfer time-o")
                        || mTmp.Contains("device reset time-o")
                        || mTmp.Contains("device power-up del")
                        || (mTmp == "usb support"))
                    {
                        continue;
                    }
                    // Only relations 0x300 (listed options) and 0x500 (ranges built from binary
                    // records) add rows; every other relation adds nothing and leaves idx0
                    // unchanged.
                    switch (mitem.Relation)
                    {
                        case 0x300:
                            
                            lab = new Label();
                            lab.TextAlign = ContentAlignment.MiddleLeft;
                            lab.ForeColor = Color.GhostWhite;
                            lab.BackColor = Color.FromArgb(0, Color.White);
                            lab.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            lab.Size = new Size(250, 20);
                            // The label and combo box share the row's Y; the combo box sits at x
                            // 270, to the right of the 250-pixel label.
                            lab.Location = new Point(0, idx0 * 35);
                            // The names carry the page tuid and the item TUID, for example
                            // "lab12_34" and "cmbx12_34".
                            lab.Name = string.Format("lab{0}_{1}", tuid, mitem.TUID);
                            lab.Text = GetMultiLangString(mitem.Desc);

                            cmbx = new ComboBox();
                            cmbx.DropDownStyle = ComboBoxStyle.DropDownList;
                            cmbx.FormattingEnabled = true;
                            cmbx.Location = new Point(270, idx0 * 35);
                            cmbx.Name = string.Format("cmbx{0}_{1}", tuid, mitem.TUID);
                            cmbx.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            cmbx.Size = new Size(181, 20);
                            // The handler is attached before the initial selection below, so that
                            // selection raises it too.
                            cmbx.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);

                            int tmpi = 0;
                            int tmpnstart = 0;
                            int tmpkid = 0;
                            string element = Encoding.UTF8.GetString(mitem.TxtItem);
                            // The option text is a run of "hexkey:label@" parts. For example,
                            // "0:Disabled@1:Enabled@" adds ("Disabled", 0) and ("Enabled", 1), and
                            // "1A:Fast@" adds id 26. Text after the last '@' is ignored.
                            while ((tmpi = element.IndexOf('@', tmpnstart)) != -1)
                            {
                                string tmpstr = element.Substring(tmpnstart, tmpi - tmpnstart);
                                tmpkid = tmpstr.IndexOf(':');
                                // A part with no ':' gives tmpkid -1, and Substring(0, -1) throws.
                                string key = tmpstr.Substring(0, tmpkid);
                                int numkey = int.Parse(key,System.Globalization.NumberStyles.AllowHexSpecifier);
                                key = tmpstr.Substring(tmpkid + 1);
                                cmbx.Items.Add(new cmbItem(GetMultiLangString(key),numkey));
                                tmpnstart = tmpi + 1;
                            }
                            for (int j = 0; j < cmbx.Items.Count; j++)
                            {
                                cmbItem ob1 = (cmbItem)cmbx.Items[j];
                                if (ob1.id == mitem.Value)
                                {
                                    // bCmbxInit is set just before SelectedIndex changes, which
                                    // raises comboBox_SelectedIndexChanged. If no option id equals
                                    // mitem.Value, nothing is selected and the flag stays as it
                                    // was.
                                    bCmbxInit = true;
                                    cmbx.SelectedIndex = j;
                                    break;
                                }
                            }
                            innerPanel.Controls.Add(lab);
                            innerPanel.Controls.Add(cmbx);
                            idx0++;
                            break;
                        case 0x500:
                            // Relation 0x500 entries get a row only when iNeedPatch is 2.
                            if (mitem.iNeedPatch == 2)
                            {
                                lab = new Label();
                                lab.TextAlign = ContentAlignment.MiddleLeft;
                                lab.ForeColor = Color.GhostWhite;
                                lab.BackColor = Color.FromArgb(0, Color.White);
                                lab.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                                lab.Size = new Size(250, 20);
                                lab.Location = new Point(0, idx0 * 35);
                                lab.Name = string.Format("lab{0}_{1}", tuid, mitem.TUID);
                                lab.Text = GetMultiLangString(mitem.Desc);

                                cmbx = new ComboBox();
                                cmbx.DropDownStyle = ComboBoxStyle.DropDownList;
                                cmbx.FormattingEnabled = true;
                                cmbx.Location = new Point(270, idx0 * 35);
                                cmbx.Name = string.Format("cmbx{0}_{1}", tuid, mitem.TUID);
                                cmbx.Size = new Size(181, 20);
                                cmbx.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                                cmbx.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);

                                int nAry = 0;
                                int numkey;
                                int nBase = 0;
                                int szsdv = 0;
                                // RelationValue packs the layout. Bit 0x10000 adds "Auto" and bit
                                // 0x20000 adds "Normal" as the first ids. Bits 0x40000, 0x80000
                                // and 0x100000 each mean one int to skip at the start of TxtItem,
                                // and the low byte is the number of Rela500 records.
                                uint flgs = mitem.RelationValue;
                                if ((flgs & 0x10000) != 0)
                                {
                                    cmbx.Items.Add(new cmbItem(GetMultiLangString("Auto"), nBase));
                                    nBase++;
                                }
                                if ((flgs & 0x20000) != 0)
                                {
                                    cmbx.Items.Add(new cmbItem("Normal", nBase));
                                    nBase++;
                                }
                                // Worked example: flgs 0x50003 adds "Auto" as id 0, skips one int
                                // (4 bytes) and then reads 3 Rela500 records.
                                if ((flgs & 0x40000) != 0)
                                {
                                    szsdv++;
                                }
                                if ((flgs & 0x80000) != 0)
                                {
                                    szsdv++;
                                }
                                if ((flgs & 0x100000) != 0)
                                {
                                    szsdv++;
                                }
                                nAry = (int)(flgs & 0xff);
                                // SFOD is the starting divisor; a record's iLocDecVal other than
                                // -1 replaces it, and the new value also holds for the records
                                // after it.
                                double sfo_v = mitem.SFOD;
                                unsafe
                                {
                                    // fixed pins the TxtItem array so the pointers stay valid
                                    // while the records are read. TxtItem must hold at least szsdv
                                    // ints followed by nAry Rela500 records.
                                    fixed (byte* pTmp = mitem.TxtItem)
                                    {
                                        int* ptr1 = (int*)pTmp;
                                        Rela500* ptr2 = (Rela500*)(ptr1 + szsdv);

                                        for (int k = 0; k < nAry; k++)
                                        {
                                            if ((*ptr2).iLocDecVal != -1)
                                            {
                                                sfo_v = (*ptr2).iLocDecVal;
                                            }
                                            // If bit 0 of iBaseFlag is set, ids restart at the
                                            // record's iBase; otherwise numbering continues from
                                            // the previous option.
                                            if ((((*ptr2).iBaseFlag) & 1) != 0)
                                            {
                                                nBase = (*ptr2).iBase;
                                            }
                                            // A divisor of 0 lists raw integers: iMin 1, iMax 5,
                                            // iStep 2 gives "1", "3" and "5" with consecutive ids.
                                            if (sfo_v == 0)
                                            {
                                                int iMin = (*ptr2).iMin;
                                                int iStep = (*ptr2).iStep;
                                                int iMax = (*ptr2).iMax;
                                                // A record with step 0 and equal bounds gives one
                                                // fixed option.
                                                if (iStep == 0 && iMin == iMax)
                                                {
                                                    cmbx.Items.Add(new cmbItem(iMin.ToString(), nBase));
                                                    nBase++;
                                                }
                                                else
                                                {
                                                    for (int itmp = iMin; itmp <= iMax; itmp += iStep)
                                                    {
                                                        cmbx.Items.Add(new cmbItem(itmp.ToString(), nBase));
                                                        nBase++;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                int iMin = (*ptr2).iMin;
                                                int iStep = (*ptr2).iStep;
                                                int iMax = (*ptr2).iMax;
                                                int iR;
                                                // A single value is divided only by a positive
                                                // divisor; a negative divisor shows iMin unchanged.
                                                if (iMin == iMax)
                                                {
                                                    double dTmp = 0;
                                                    if (sfo_v > 0)
                                                    {
                                                        dTmp = iMin / sfo_v;
                                                    }
                                                    else
                                                    {
                                                        dTmp = iMin;
                                                    }
                                                    cmbx.Items.Add(new cmbItem(dTmp.ToString("F3"), nBase));
                                                    nBase++;
                                                }
                                                else
                                                {
                                                    // Range values are divided and shown with three
                                                    // decimals: iMin 1000, iMax 1010, iStep 5 and
                                                    // divisor 1000 give "1.000", "1.005" and "1.010".
                                                    for (iR = iMin; iR <= iMax; iR += iStep)
                                                    {
                                                        double dTmp = iR / sfo_v;
                                                        cmbx.Items.Add(new cmbItem(dTmp.ToString("F3"), nBase));
                                                        nBase++;
                                                    }
                                                }
                                            }
                                            // The record pointer advances by one Rela500 at a
                                            // time, so the record size must match the layout of
                                            // the bytes in TxtItem.
                                            ++ptr2;
                                        }
                                    }
                                    for (int j = 0; j < cmbx.Items.Count; j++)
                                    {
                                        cmbItem ob1 = (cmbItem)cmbx.Items[j];
                                        // The value to select is the same for every option; it is
                                        // just recomputed on each pass.
                                        switch (mitem.Width)
                                        {
                                            case 1:
                                                // A Value with all bits set for its width (0xff for
                                                // 1 byte, 0xffff for 2, 0xffffffff for 4) means "use
                                                // DefValue". For example, Width 1 with Value 0xff
                                                // selects the option whose id equals DefValue.
                                                if (mitem.Value == 0xff)
                                                {
                                                    numkey = (int)mitem.DefValue;
                                                }
                                                else
                                                {
                                                    numkey = (int)mitem.Value;
                                                }
                                                break;
                                            case 2:
                                                if (mitem.Value == 0xffff)
                                                {
                                                    numkey = (int)mitem.DefValue;
                                                }
                                                else
                                                {
                                                    numkey = (int)mitem.Value;
                                                }
                                                break;
                                            case 4:
                                                if (mitem.Value == 0xffffffff)
                                                {
                                                    numkey = (int)mitem.DefValue;
                                                }
                                                else
                                                {
                                                    numkey = (int)mitem.Value;
                                                }
                                                break;
                                            // Any other width selects the option with id 0.
                                            default:
                                                numkey = 0;
                                                break;
                                        }
                                        if (ob1.id == numkey)
                                        {
                                            bCmbxInit = true;
                                            cmbx.SelectedIndex = j;
                                            break;
                                        }
                                    }
                                }

                                // The row is added, and idx0 advanced, only inside the iNeedPatch
                                // == 2 branch.
                                innerPanel.Controls.Add(lab);
                                innerPanel.Controls.Add(cmbx);
                                idx0++;
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// This function is to initialize overclock page
        /// </summary>
        /// <param name="none">none</param>
        /// <returns>none</returns>
        public void ovrclk_page()
        {
            // A length of 6 makes this match only the entry named exactly "M.I.T."; 99 means no
            // such entry.
            ushort tuid = search_mainFramework("M.I.T.", 6);
            this.PageNum = 1;
            // On this page only t1, the current-status refresh, runs; the PC-health timer t2 and
            // the per-core timer t6 are stopped.
            enable_t1(true);
            enable_t2(false);
            enable_t6(false);
            Enable_Bookmark(true);
            Disable_RtrnBtn(false);
            // The panel is cleared and data readiness checked even when the lookup fails, so a
            // missing "M.I.T." entry leaves an empty page.
            ClearInnerPanel();
            ChkDataReady();
            if (tuid != 99)
            {
                // Framework labels start on row 1, leaving row 0 empty.
                idx0 = 1;
                ShowNode(true, tuid);
                // Skips one row index, leaving a gap between the framework labels and the setting
                // rows added next.
                idx0++;
                show_item(tuid, "MB Intelligent");
                ShowInfo2();
                // Called again because show_item and ShowInfo2 add controls after ShowNode's own
                // scrollbar update.
                need_VScroll();
            }
        }
        /// <summary>
        /// This function is to show dram slot info
        /// </summary>
        /// <param name="none">none</param>
        /// <returns>none</returns>
        public void ShowDramOnSlot()
        {
            int i;
            Label lab;
            string shwStr;
            // Finds the label named "ds0". The labels for the following slots must come right
            // after it in innerPanel.Controls.
            for (i = 0; i < innerPanel.Controls.Count; i++)
            {
                lab = innerPanel.Controls[i] as Label;
                shwStr = "ds0";
                if (lab != null && lab.Name == shwStr)
                {
                    int tmpIdx;
                    int tmpSlot;
                    tmpIdx = i;
                    // Walks at most numMemSlot slots and stops at the first slot index not below
                    // numDIMM. For example, numMemSlot 4 and numDIMM 2 fill "ds0" and the next
                    // label, and the last two keep their current text.
                    for (tmpSlot = 0; tmpSlot < numMemSlot; tmpSlot++)
                    {
                        if (tmpSlot < numDIMM)
                        {
                            StringBuilder retManufacturer = new StringBuilder(BUFSIZE);
                            StringBuilder retCh = new StringBuilder(BUFSIZE);
                            // Selector 3 writes the module's manufacturer into retManufacturer for
                            // the given slot; only that text is shown.
                            Program.pfSPDFunc(3, (uint)tmpSlot, retManufacturer, IntPtr.Zero, retCh);
                            lab.Text = retManufacturer.ToString();
                            tmpIdx++;
                            lab = innerPanel.Controls[tmpIdx] as Label;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
	}
}
