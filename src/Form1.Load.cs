/*
 * Runs the main window's startup and holds the helpers it needs. It first checks the firmware with
 * Program.pfSearchBDR and stops any running gui or miniwerserver processes after asking once. It
 * then sets up the program folder, log, ini path and language. Next it runs the SCEWIN tool (the
 * 64- or 32-bit build, chosen by Is_64bit_OS) to export out.txt and b.txt, waits for both files,
 * and passes them to ProcBiosFile. When pfInitEFILib succeeds, it builds the token list from
 * b.txt, fills the frame and item tables, and starts item processing on a background thread. It
 * finally builds the tabs, labels, tooltips, CPU type, core and DIMM counts, XMP flags and panels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.Management;
using System.Security.Principal;
using System.Timers;
using System.Xml.XPath;
using System.Net.Sockets;
using Microsoft.Win32;

using brilaRio.Properties;
using VZProCoreDLL;

namespace brilaRio
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// Startup handler. Each failure check below shows a message and queues Close through
        /// BeginInvoke, so the form closes only after this handler returns and the remaining steps
        /// still run. Only a cancelled process-close prompt returns early.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // i is shared by the process-close loop and the tooltip loop further down.
            int   i;
            Boolean bBiosFileExists = true;
            Boolean bBinFileExists = true;
            int  Counter = 0;
            // Names are given without an extension because GetProcessesByName matches on the bare
            // process name.
            String[]   strCloseProc = {"gui", "miniwerserver"};
            // Makes sure the confirmation is shown at most once, even when both names have running
            // instances.
            Boolean bAskedClose = false;
            StringBuilder sb;
            sb = new StringBuilder(64);

            // only UEFI bios
            uint ui = Program.pfSearchBDR();
            // A zero result from pfSearchBDR is treated as unsupported firmware.
            if(ui == 0)
            {
                MessageBox.Show( "This application only supports UEFI BIOS.", "Error",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.BeginInvoke(new MethodInvoker(Close));
            }            

            // For each name, every running instance is killed. The user is asked only when the
            // first name with running instances is found, and that single answer covers the later
            // names.
            for(i = 0; i < strCloseProc.Length; i++)
            {
                Process[] procs = Process.GetProcessesByName(strCloseProc[i]);
                if(procs.Length > 0)
                {
                    if (!bAskedClose)
                    {
                        DialogResult rs_ret = MessageBox.Show( "This program will close \"ET6\", \"Cloud OC\".\nDo you want to continue ?", "Warning",
                                                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        bAskedClose = true;
                        // Anything other than OK queues Close and returns at once, skipping all of
                        // the setup below.
                        if (rs_ret != DialogResult.OK)
                        {
                            this.BeginInvoke(new MethodInvoker(Close));
                            logfile.wrLog("Form_Load finish !!");
                            return;
                        }
                    }
                    
                    // Kill is sent to each instance without waiting for it to exit.
                    foreach(Process p in procs) 
                    {
                        p.Kill(); 
                    }
                }
            }  

            // Attaches t1_handler through t6_handler to the Elapsed events once per load.
            t1.Elapsed += new ElapsedEventHandler(t1_handler);
            t2.Elapsed += new ElapsedEventHandler(t2_handler);
            t3.Elapsed += new ElapsedEventHandler(t3_handler);
            t4.Elapsed += new ElapsedEventHandler(t4_handler);
            t5.Elapsed += new ElapsedEventHandler(t5_handler);
            t6.Elapsed += new ElapsedEventHandler(t6_handler);

            Assembly assembly = Assembly.GetExecutingAssembly();
            Program.CurrentPath = assembly.Location;
            // Keeps everything up to and including the last backslash. For example,
            // C:\tools\brilaRio.exe becomes C:\tools\, so every later path is built by plain
            // concatenation onto CurrentPath.
            int idx = Program.CurrentPath .LastIndexOf( '\\') ;
            Program.CurrentPath = Program.CurrentPath.Substring(0, idx+1);
            // LangId starts as the UI culture's LCID and may be replaced by the ini setting below.
            Program.LangId = CultureInfo.CurrentUICulture.LCID;

            // These are exact LCID comparisons, so only these four values set bIsGerman. The
            // decision uses the UI culture, not the ini language override that is applied later.
            if( Program.LangId == 1031 ||
                Program.LangId == 2055 ||
                Program.LangId == 3079 ||
                Program.LangId == 5127 )
            {
                bIsGerman = true;
            }

            restart = Program.CurrentPath + "restart.exe";
            // Log.txt is created beside the executable, and every later wrLog call in this file
            // writes to it.
            logfile = new LogFile(Program.CurrentPath + "Log.txt");
            logfile.wrLog("Form Loaded");

            Program.inifile = Program.CurrentPath;
            Program.inifile += "brilario.ini";

            // strDefLang is the three-letter code that GetLanguage derives from the culture LCID.
            Program.strDefLang = GetLanguage(Program.LangId);
            // Reads key ID in section LangID of brilario.ini into sb, with at most 64 characters.
            // It returns "default" when the key is absent.
            Program.GetPrivateProfileString("LangID", "ID", "default", sb, 64, Program.inifile);
            Program.strLangSetting = sb.ToString();

            // A missing key or an explicit "default" falls back to the culture's language code.
            if(Program.strLangSetting == "default")
            {
                Program.strLangSetting = Program.strDefLang;
            }
            // When the ini names a different language, LangId takes the langid of the aryLang
            // entry whose code matches. If several entries match, the last one wins. If none
            // match, LangId keeps the culture value while strLangSetting keeps the ini text.
            if( Program.strLangSetting != Program.strDefLang )
            {
                foreach( LangInfo li in aryLang)
                {
                    if( li.language == Program.strLangSetting )
                    {
                        Program.LangId = li.langid;
                    }
                }
            }

            // The tool binary is chosen to match the OS bitness, and the same choice sets the
            // process name polled below.
            bX64 = Is_64bit_OS();
            if(bX64)
            {
                uefiTool = Program.CurrentPath + "SCEWIN_64.exe";
            }
            else
            {
                uefiTool = Program.CurrentPath + "SCEWIN.exe";
            }

            // A missing tool queues Close, but the export below is still attempted.
            if( File.Exists(uefiTool) == false )
            {
                MessageBox.Show("UEFI Tool is not exist", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.BeginInvoke(new MethodInvoker(Close));   
            }            

            // Blocks the UI thread, polling once per second, until no process with the tool's name
            // is running, so the export does not overlap an instance already in progress. This
            // loop has no timeout.
            while(true)
            {
                String strProcName;
                if(bX64)
                {
                    strProcName = "SCEWIN_64";
                }
                else
                {
                    strProcName = "SCEWIN";
                }
                
                Process[] procs = Process.GetProcessesByName(strProcName);
                if(procs.Length < 1)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }

            biosfile = Program.CurrentPath + "out.txt";
            binfile = Program.CurrentPath + "b.txt";
            // The arguments name out.txt and b.txt as relative file names, while the checks below
            // look for them under CurrentPath.
            ShellRun(uefiTool, "/o /s out.txt /h b.txt /v");

            bBiosFileExists = File.Exists(biosfile);
            bBinFileExists = File.Exists(binfile);
            // Polls up to 10 more times at one-second intervals, for roughly 10 seconds in all,
            // and stops early once both files exist.
            while( (!bBiosFileExists || !bBinFileExists) && Counter < 10 )
            {
                Counter = Counter + 1;
                Thread.Sleep(1000);
                bBiosFileExists = File.Exists(biosfile);
                bBinFileExists = File.Exists(binfile);
            }

            // Each missing file gets its own error box and queued Close, and execution still
            // continues to ProcBiosFile.
            if( bBiosFileExists == false )
            {
                MessageBox.Show("out.txt is not exist", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.BeginInvoke(new MethodInvoker(Close));   
            }
            if( bBinFileExists == false )
            {
                MessageBox.Show("b.txt is not exist", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.BeginInvoke(new MethodInvoker(Close));   
            }

            logfile.wrLog("Export out.txt and b.txt  finish !!");

            // Runs only after the export wait, so it sees whatever out.txt and b.txt exist at that
            // point.
            ProcBiosFile();
            logfile.wrLog("ProcBiosFile finish !!");

            // init variant functions
            bPatchData = Program.pfInitEFILib();
            // The token list, both tables and item processing run only when pfInitEFILib returns
            // true. bPatchData keeps that result for the rest of the form.
            if(bPatchData == true)
            {
                // GetTokenList then fills lstTkn from b.txt, and numToken receives the resulting
                // count, or -1 when the markers are not found.
                logfile.wrLog("pfInitEFILib finish !!");

                //get exact EFI string STR token...
                numToken = GetTokenList(ref lstTkn);
                logfile.wrLog("pfSTR_Token_Transform finish !!");     

                //get max items...
                Program.pfGetEFIAllData(ref fl, null, ref il, null);
                // fl and il were set by the preceding call, which passed null arrays to get the
                // counts. The arrays are sized from those counts so the second call can fill them,
                // which means the two calls must stay in this order.
                aryFmt = new FRAMETABLE[fl];
                aryItm = new ITEMTABLE[il];
                
                //get all data...
                Program.pfGetEFIAllData(ref fl, aryFmt, ref il, aryItm);
                logfile.wrLog("pfGetEFIAllData finish !!");

                //just process all item data ...
                Thread th;
                // ProcItemData works on the filled aryFmt and aryItm without holding up the load.
                // Because it is a background thread, it does not keep the process alive after the
                // form closes.
                th = new Thread(ProcItemData);
                th.IsBackground = true;     // background thread
                th.Start();
            }

            // init xml path
            QBoost = QBoost.Insert(0, Program.CurrentPath );
            // Insert at position 0 prepends a folder. atBIOS is rooted at Program Files, while
            // QBoost and LiveUpd are rooted at the program folder.
            atBIOS = atBIOS.Insert(0, Environment.GetFolderPath( 
                            System.Environment.SpecialFolder.ProgramFiles ) );
            LiveUpd = LiveUpd.Insert(0, Program.CurrentPath);

            // Each bitmap's index in LstBmp follows the add order, from 0 for ovrclk_nor through 8
            // for setpw_nor.
            LstBmp.Add( Resources.ovrclk_nor );
            LstBmp.Add( Resources.btdisk_nor );
            LstBmp.Add( Resources.qkbst_nor );
            LstBmp.Add( Resources.pcstu_nor );
            LstBmp.Add( Resources.atbios_nor );
            LstBmp.Add( Resources.itghw_nor );
            LstBmp.Add( Resources.pwrmang_nor );
            LstBmp.Add( Resources.lddef_nor );
            LstBmp.Add( Resources.setpw_nor ); 

            // --------------
            //  Nav Bar 
            // --------------
            tab_ovclk.TextAlign = ContentAlignment.MiddleCenter;
            // The five tabs share one style and differ only in text, name and position. Their y
            // positions step by 44 from 142 to 318, which is the 42-pixel height plus a 2-pixel
            // gap. Each starts hidden and shares the tlab_MouseEnter, tlab_MouseLeave and
            // tlab_Click handlers.
            tab_ovclk.ForeColor = Color.Gainsboro;
            // An alpha of 0 makes the background fully transparent, so only the tab image and text
            // are drawn.
            tab_ovclk.BackColor = Color.FromArgb(0, Color.White);
            tab_ovclk.Image = Resources.tab_nor;
            tab_ovclk.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tab_ovclk.Location = new Point(82, 142);
            tab_ovclk.Size = new Size(112, 42); 
            tab_ovclk.Text = GetMultiLangString("Overclock");           
            // Each tab's Name is tlab_ followed by its 0-based position, and it is the only
            // non-text field that tells the shared handlers' senders apart.
            tab_ovclk.Name = "tlab_0";
            tab_ovclk.Visible = false;
            tab_ovclk.MouseEnter += new System.EventHandler(tlab_MouseEnter); 
            tab_ovclk.MouseLeave += new System.EventHandler(tlab_MouseLeave);
            tab_ovclk.Click += new System.EventHandler(tlab_Click);
            this.Controls.Add(tab_ovclk);

            tab_btdisk.TextAlign = ContentAlignment.MiddleCenter;
            tab_btdisk.ForeColor = Color.Gainsboro;
            tab_btdisk.BackColor = Color.FromArgb(0, Color.White);
            tab_btdisk.Image = Resources.tab_nor;
            tab_btdisk.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tab_btdisk.Location = new Point(82, 186);
            tab_btdisk.Size = new Size(112, 42); 
            tab_btdisk.Text = GetMultiLangString("Boot Disk");
            tab_btdisk.Name = "tlab_1";
            tab_btdisk.Visible = false;
            tab_btdisk.MouseEnter += new System.EventHandler(tlab_MouseEnter);
            tab_btdisk.MouseLeave += new System.EventHandler(tlab_MouseLeave);
            tab_btdisk.Click += new System.EventHandler(tlab_Click);
            this.Controls.Add(tab_btdisk);

            tab_pcstau.TextAlign = ContentAlignment.MiddleCenter;
            tab_pcstau.ForeColor = Color.Gainsboro;
            tab_pcstau.BackColor = Color.FromArgb(0, Color.White);
            tab_pcstau.Image = Resources.tab_nor;
            tab_pcstau.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tab_pcstau.Location = new Point(82, 230);
            tab_pcstau.Size = new Size(112, 42); 
            tab_pcstau.Text = GetMultiLangString("PC Status");  
            tab_pcstau.Name = "tlab_2";
            tab_pcstau.Visible = false;
            tab_pcstau.MouseEnter += new System.EventHandler(tlab_MouseEnter);
            tab_pcstau.MouseLeave += new System.EventHandler(tlab_MouseLeave);
            tab_pcstau.Click += new System.EventHandler(tlab_Click);
            this.Controls.Add(tab_pcstau);
            
            tab_itghw.TextAlign = ContentAlignment.MiddleCenter;
            tab_itghw.ForeColor = Color.Gainsboro;
            tab_itghw.BackColor = Color.FromArgb(0, Color.White);
            tab_itghw.Image = Resources.tab_nor;
            tab_itghw.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tab_itghw.Location = new Point(82, 274);
            tab_itghw.Size = new Size(112, 42); 
            tab_itghw.Text = GetMultiLangString("Integrated Hardware");       
            tab_itghw.Name = "tlab_3";
            tab_itghw.Visible = false;
            tab_itghw.MouseEnter += new System.EventHandler(tlab_MouseEnter);
            tab_itghw.MouseLeave += new System.EventHandler(tlab_MouseLeave);
            tab_itghw.Click += new System.EventHandler(tlab_Click);
            this.Controls.Add(tab_itghw);     

            tab_pwrmang.TextAlign = ContentAlignment.MiddleCenter;
            tab_pwrmang.ForeColor = Color.Gainsboro;
            tab_pwrmang.BackColor = Color.FromArgb(0, Color.White);
            tab_pwrmang.Image = Resources.tab_nor;
            tab_pwrmang.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tab_pwrmang.Location = new Point(82, 318);
            tab_pwrmang.Size = new Size(112, 42); 
            tab_pwrmang.Text = GetMultiLangString("Power Management");               
            tab_pwrmang.Name = "tlab_4";
            tab_pwrmang.Visible = false;
            tab_pwrmang.MouseEnter += new System.EventHandler(tlab_MouseEnter);
            tab_pwrmang.MouseLeave += new System.EventHandler(tlab_MouseLeave);
            tab_pwrmang.Click += new System.EventHandler(tlab_Click);
            this.Controls.Add(tab_pwrmang);

            // --------------
            //  Panel 1
            // --------------
            val_BCLK.TextAlign = ContentAlignment.MiddleLeft;
            // The Panel 1 value labels share this style. No location or parent is set for them
            // here.
            val_BCLK.ForeColor = Color.GhostWhite;
            val_BCLK.BackColor = Color.FromArgb(0, Color.White);
            val_BCLK.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_BCLK.Size = new Size(180, 20);           
            val_BCLK.Name = "val_BCLK";

            val_CpuFreq.TextAlign = ContentAlignment.MiddleLeft;
            val_CpuFreq.ForeColor = Color.GhostWhite;
            val_CpuFreq.BackColor = Color.FromArgb(0, Color.White);
            val_CpuFreq.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CpuFreq.Size = new Size(180, 20);           
            val_CpuFreq.Name = "val_CpuFreq";

            val_MemFreq.TextAlign = ContentAlignment.MiddleLeft;
            val_MemFreq.ForeColor = Color.GhostWhite;
            val_MemFreq.BackColor = Color.FromArgb(0, Color.White);
            val_MemFreq.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_MemFreq.Size = new Size(180, 20);           
            val_MemFreq.Name = "val_MemFreq";
            
            val_rtDramF.TextAlign = ContentAlignment.MiddleLeft;
            val_rtDramF.ForeColor = Color.GhostWhite;
            val_rtDramF.BackColor = Color.FromArgb(0, Color.White);
            val_rtDramF.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_rtDramF.Size = new Size(180, 20);           
            val_rtDramF.Name = "val_rtDramF";           

            val_TotMemSize.TextAlign = ContentAlignment.MiddleLeft;
            val_TotMemSize.ForeColor = Color.GhostWhite;
            val_TotMemSize.BackColor = Color.FromArgb(0, Color.White);
            val_TotMemSize.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_TotMemSize.Size = new Size(180, 20);           
            val_TotMemSize.Name = "val_TotMemSize";

            val_CpuT.TextAlign = ContentAlignment.MiddleLeft;
            val_CpuT.ForeColor = Color.GhostWhite;
            val_CpuT.BackColor = Color.FromArgb(0, Color.White);
            val_CpuT.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CpuT.Size = new Size(180, 20);           
            val_CpuT.Name = "val_CpuT";
            // Only the CPU temperature and Vcore labels get starting text, with the temperature
            // carrying the Cel suffix.
            val_CpuT.Text = "0" + Cel;
            
            val_Vcore.TextAlign = ContentAlignment.MiddleLeft;
            val_Vcore.ForeColor = Color.GhostWhite;
            val_Vcore.BackColor = Color.FromArgb(0, Color.White);
            val_Vcore.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_Vcore.Size = new Size(180, 20);           
            val_Vcore.Name = "val_Vcore";
            val_Vcore.Text = "0";
                        
            val_dramV.TextAlign = ContentAlignment.MiddleLeft;
            val_dramV.ForeColor = Color.GhostWhite;
            val_dramV.BackColor = Color.FromArgb(0, Color.White);
            val_dramV.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_dramV.Size = new Size(180, 20);           
            val_dramV.Name = "val_DramV";

            val_CurSysT.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysT.ForeColor = Color.GhostWhite;
            val_CurSysT.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysT.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysT.Size = new Size(180, 20);           
            val_CurSysT.Name = "val_CurSysT";
							
			val_CurCpuF.TextAlign = ContentAlignment.MiddleLeft;
            val_CurCpuF.ForeColor = Color.GhostWhite;
            val_CurCpuF.BackColor = Color.FromArgb(0, Color.White);
            val_CurCpuF.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurCpuF.Size = new Size(180, 20);           
            val_CurCpuF.Name = "val_CurCpuF";
            
            val_CurPwrF.TextAlign = ContentAlignment.MiddleLeft;
            val_CurPwrF.ForeColor = Color.GhostWhite;
            val_CurPwrF.BackColor = Color.FromArgb(0, Color.White);
            val_CurPwrF.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurPwrF.Size = new Size(180, 20);           
            val_CurPwrF.Name = "val_CurPwrF";
            
            val_CurSysF1.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysF1.ForeColor = Color.GhostWhite;
            val_CurSysF1.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysF1.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysF1.Size = new Size(180, 20);           
            val_CurSysF1.Name = "val_CurSysF1";

			val_CurSysF2.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysF2.ForeColor = Color.GhostWhite;
            val_CurSysF2.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysF2.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysF2.Size = new Size(180, 20);           
            val_CurSysF2.Name = "val_CurSysF2";

			val_CurSysF3.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysF3.ForeColor = Color.GhostWhite;
            val_CurSysF3.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysF3.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysF3.Size = new Size(180, 20);           
            val_CurSysF3.Name = "val_CurSysF3";

			val_CurSysF4.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysF4.ForeColor = Color.GhostWhite;
            val_CurSysF4.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysF4.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysF4.Size = new Size(180, 20);           
            val_CurSysF4.Name = "val_CurSysF4";

			val_CurSysF5.TextAlign = ContentAlignment.MiddleLeft;
            val_CurSysF5.ForeColor = Color.GhostWhite;
            val_CurSysF5.BackColor = Color.FromArgb(0, Color.White);
            val_CurSysF5.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))); 
            val_CurSysF5.Size = new Size(180, 20);           
            val_CurSysF5.Name = "val_CurSysF5";

            // Gray, bold 9-point text marks the Save CMOS label.
            lab_save.Size = new Size(83, 28);
            lab_save.TextAlign = ContentAlignment.MiddleCenter;
            lab_save.ForeColor = Color.Gray;
            lab_save.BackColor = Color.FromArgb(0, Color.White);
            lab_save.Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lab_save.Text = GetMultiLangString("Save CMOS");

            // All visible captions go through GetMultiLangString, so they follow the language
            // resolved earlier.
            lab_Home.Text       = GetMultiLangString("Home");
            lab_Bookmark.Text   = GetMultiLangString("Bookmark");
            lab_Snapshot.Text   = GetMultiLangString("Snapshot");
            lab_MdyIcon.Text    = GetMultiLangString("Modify Icons");
            lab_PrePage.Text    = GetMultiLangString("Previous Page");
            lab_Restart.Text    = GetMultiLangString("Restart");

            // Creates one balloon ToolTip per circle button. The continue inside the switch moves
            // on to the next i.
            for(i = 0; i < 5; i++)
            {
                ToolTip toolTip1 = new ToolTip();
                toolTip1.IsBalloon = true;
                switch(i)
                {
                    case 0:
                        toolTip1.SetToolTip( this.picbx_cirbtn1, GetMultiLangString("Exit"));
                        continue;
                    case 1:
                        toolTip1.SetToolTip( this.picbx_cirbtn2, GetMultiLangString("Help"));
                        continue;
                    case 2:
                        toolTip1.SetToolTip( this.picbx_cirbtn3, GetMultiLangString("Live Update"));
                        continue;
                    case 3:
                        toolTip1.SetToolTip( this.picbx_cirbtn4, GetMultiLangString("Information"));
                        continue;
                    case 4:
                        toolTip1.SetToolTip( this.picbx_cirbtn5, GetMultiLangString("Language"));
                        continue;
                }
            }

            String sCpuName;
            // The lowercased name from call_sean_func(21) is searched for "intel". Any other
            // result, including an empty string, is treated as AMD.
            sCpuName = call_sean_func(21);
            sCpuName = sCpuName.ToLower();
            if( sCpuName.Contains("intel") == true )
                cpuType = CPU_TYPE.INTEL;
            else
                cpuType = CPU_TYPE.AMD;

            // init xmp info
            StringBuilder isb, osb;
            // Both BUFSIZE buffers are reused by every pfGBFunc and pfSPDFunc call below, so each
            // result has to be read before the next call.
            isb = new StringBuilder( BUFSIZE );
            osb = new StringBuilder( BUFSIZE );
            // pfGBFunc runs with selector 0 and then 2, and the text left in isb after the second
            // call is parsed as numCore. int.Parse throws if that text is not an integer.
            Program.pfGBFunc( 0, 0, isb, IntPtr.Zero );
            Program.pfGBFunc( 2, 0, isb, IntPtr.Zero );
            string sCore = isb.ToString();
            numCore = int.Parse(sCore);

            // pfSPDFunc with selector 0 is called before GetTotalMemSize.
            Program.pfSPDFunc( 0, 0, isb, IntPtr.Zero, osb );
            GetTotalMemSize();

           
            // Selector 1 leaves the DIMM count as text in osb.
            Program.pfSPDFunc( 1, 0, isb, IntPtr.Zero, osb );
            numDIMM = int.Parse( osb.ToString() );

            // The XMP flags start at their field values and are cleared when any DIMM returns "0"
            // for selector 59 (XMP1) or 60 (XMP2). They stay set only if every DIMM reports
            // non-zero. For example, with two DIMMs where the second returns "0" for 60, bSupXMP2
            // becomes false and bSupXMP1 stays as it was. With zero DIMMs, both flags are left
            // untouched.
            if( numDIMM != 0 )
            {
                int j = 0;
                for( j = 0; j < numDIMM; j++)
                {
                    // Stops early once both flags are cleared, since further DIMMs cannot change
                    // the result.
                    if( !bSupXMP1 && !bSupXMP2 )
                        break;

                    if( bSupXMP1 )
                    {
                        Program.pfSPDFunc( 59, (uint)j, isb, IntPtr.Zero, osb );
                        if( osb.ToString() == "0" )
                            bSupXMP1 = false;
                    }

                    if( bSupXMP2 )
                    {
                        Program.pfSPDFunc( 60, (uint)j, isb, IntPtr.Zero, osb );
                        if( osb.ToString() == "0" )
                            bSupXMP2 = false;
                    }
                }
            }
            
            // Init_p0Picbx runs before Init_Panel0, and the dock state is read afterwards.
            Init_p0Picbx();
            Init_Panel0();
            // A Pin value of 0, or a missing key, leaves the form undocked. Any other value
            // enables picbxDock, shows the pressed bookmark image and loads PageNum from PinPage,
            // which defaults to -1.
            if( Program.GetPrivateProfileInt( "Panel_0", "Pin", 0, Program.inifile ) == 0 )
            {
                bDock = false;
            }
            else
            {
                bDock = true;
                picbxDock.Enabled = true;
                PageNum = Program.GetPrivateProfileInt( "Panel_0", "PinPage", -1, Program.inifile );
                picbxDock.Image = Resources.bookmark_dwn;
            }

            // Panels 1 and 2 are initialised last, after the CPU type, counts and XMP flags are
            // set.
            Init_Panel1();
            Init_Panel2();

            logfile.wrLog("Form_Load finish !!");
        }

        /// <summary>
        /// Reads the whole file into _Buffer and returns the length reported by FileInfo. If
        /// opening the file throws, the exception text is shown in a message box, 0 is returned and
        /// _Buffer is left as it was passed in.
        /// </summary>
        public long FileToByteArray(String FileName,ref byte[] _Buffer) 
        {
            long fileLen = 0;

            try
            {
                FileStream fs = new  FileStream(FileName,FileMode.Open,FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                fileLen = new FileInfo(FileName).Length;
                _Buffer = br.ReadBytes((int)fileLen);
                br.Close();
                fs.Close();
                fs.Dispose();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message, "Exception in FileToByteArray",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);  
            }

            return fileLen;
        }

        /// <summary>
        /// Maps an LCID to a three-letter code. Masking with 0x3FF keeps the primary language,
        /// except when that primary is 0x04, in which case the full LCID is kept so the sublanguage
        /// can choose chs or cht. For example, 0x0407 masks to 0x07 and gives "ger", 0x0804 gives
        /// "chs", and 0x0404 gives "cht".
        /// </summary>
        public String GetLanguage(int lid)
        {
            int idx = lid & 0x3FF;

            // A bare 0x0004 falls through to "eng", because only the listed full Chinese LCIDs
            // have cases.
            if(idx != 0x0004)
                lid = idx;

        	switch(lid)
            {
                case 0x0001:                            // Arabic
                    return "ara";
                case 0x0029:                            // Farsi
                    return "far";
                case 0x000c:                            // French
                    return "fre";
                case 0x0007:                            // German
                    return "ger";
                case 0x0021:                            // Indonesian
                    return "ind";
                case 0x0010:                            // Italian
                    return "ite";
                case 0x0011:                            // Japanese
                    return "jap";
                case 0x0012:                            // Korean
                    return "kor";
                case 0x0015:                            // Polish
                    return "pol";
                case 0x0016:                            // Portuguese
                    return "por";
                case 0x0804:                            // Simplified Chinese
                case 0x1004:
                    return "chs";
                //******CHT*******
                case 0x0C04:
                case 0x0404:
                case 0x1404:
                    return "cht";
                //*****************
                case 0x000a:                            // Spanish
                    return "spa";
                case 0x001e:                            // Thai
                    return "tha";
                case 0x001f:                            // Turkish
                    return "tur";
                case 0x002a:                            // Vietnamese
                    return "vie";
                // Any LCID without a case, including 0, maps to "eng".
                default:
                    return "eng";
            }
        }

        // get token list
        public int GetTokenList(ref List<TokenItem> lstTKItm)
        {
            // Reads b.txt (binfile) into memory and uses CheckGUID to find a start offset and an
            // end bound. It then uses CheckEngStr to find the string area and splits the bytes
            // that follow into TokenItem entries appended to lstTKItm. It returns the list's
            // count, or -1 when either marker is missing.
            byte[] binary_data = null;
            long   bios_size = 0;
            uint   idx = 0;

            // bios_size is the loop limit, so when the read fails and 0 comes back, no scan runs
            // and the method returns -1.
            bios_size = FileToByteArray (binfile, ref binary_data);

            Boolean bExit = false;
            long i;
            long iGUIDidx = 0;
            // Tries every offset with CheckGUID. On the first match, iGUIDidx = i + idx becomes
            // the upper bound for every later scan.
            for (i = 0; i < bios_size; i++)
            {
                bExit = CheckGUID( i, ref idx, binary_data );
                if( bExit == true )
                {
                    iGUIDidx = i + idx;
                    break;
                }
            }
            if( bExit == false )
            {
                return -1;
            }

            bExit = false;
            // The string search begins 24 bytes past the matched offset and stops before iGUIDidx.
            i = i + 24;
            for (; i < iGUIDidx; i++)
            {
                bExit = CheckEngStr( i, binary_data );
                if( bExit == true )
                {
                    break;
                }
            }
            if( bExit == false )
            {
                return -1;
            }
            // The first token starts 20 bytes after the offset where CheckEngStr matched.
            i = i + 20;

            // Token numbers start at 3 and increase by one per entry, in file order.
            int idecd = 3;
            byte[] temp = new byte[BUFFER_SIZE];
            int iP;
            TokenItem tii;
            // Each token is the run of bytes up to a 0x14 byte, decoded as UTF-16 little-endian
            // and trimmed. Collection stops at iGUIDidx or once the list holds 1480 entries. For
            // example, two strings separated by 0x14 become tokens 3 and 4.
            while( (i < iGUIDidx) && ( lstTKItm.Count < 1480 ) )
            {
                iP = 0;
                while( (binary_data[i] != 0x14) && ( iP < BUFFER_SIZE ) )
                {
                    temp[iP] = binary_data[i];
                    i++;
                    iP++;
                }
                
                tii = new TokenItem();
                tii.iToken = idecd;
                tii.Desc = System.Text.Encoding.Unicode.GetString( temp, 0, iP );
                tii.Desc = tii.Desc.Trim();
                lstTKItm.Add( tii );
                idecd++;
                
                // Steps over the 0x14 byte so the next token starts on its first byte.
                i++;

                logfile.wrLog(string.Format("Token= 0x{0:X}, Desc= {1}", tii.iToken, tii.Desc));
            }

            // The count includes any entries that were already in the list before the call, since
            // the list is never cleared here.
            return lstTKItm.Count;
        }
        
        /// <summary>
        /// Has the object-parameter shape used for thread entry points. The cast throws
        /// InvalidCastException if the argument is not a boxed int.
        /// </summary>
        public void call_sean_func_thd (Object ob)
        {
            call_sean_func( (int)ob  );
            logfile.wrLog("call_sena_func_thd finish !!");
        }

        /// <summary>
        /// GetBCLK is the only step performed here.
        /// </summary>
        public void preInit()
        {
            GetBCLK();
        }
    }
}
