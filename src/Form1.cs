/*
 * Holds the state of the main window: six System.Timers timers with intervals from 15 ms to 2 s,
 * double-buffered panels, nine picture boxes, fixed layout points, a table of Windows language
 * identifiers with three-letter tags, working lists, and value labels. The constructor builds the
 * designer controls, registers the form as an application-wide message filter, and subscribes to
 * its own FormClosed event.
 */
using System;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using CustomControls;
using System.Management;

namespace brilaRio {
    public partial class Form1 : Form, IMessageFilter {

        /// <summary>
        /// These timers start disabled until started. Unless SynchronizingObject is set, Elapsed
        /// runs on a thread-pool thread, so any handler that touches controls must marshal to the
        /// UI thread.
        /// </summary>
        private System.Timers.Timer t1 = new System.Timers.Timer(2000);
        private System.Timers.Timer t2 = new System.Timers.Timer(2000);
        private System.Timers.Timer t3 = new System.Timers.Timer(100);
        /// <summary>
        /// An 18 ms interval fires about 55 times a second (1000 / 18 ≈ 55.6). The 15 ms timer
        /// below fires about 67 times a second.
        /// </summary>
        private System.Timers.Timer t4 = new System.Timers.Timer(18);
        private System.Timers.Timer t5 = new System.Timers.Timer(15);
        private System.Timers.Timer t6 = new System.Timers.Timer(2000);
        //-----------------
        DoubleBufferPanel panel0 = new DoubleBufferPanel();
        DoubleBufferPanel panel1 = new DoubleBufferPanel();
        DoubleBufferPanel panel2 = new DoubleBufferPanel();
        DoubleBufferPanel innerPanel = new DoubleBufferPanel();
        DoubleBufferPanel innerPanel2 = new DoubleBufferPanel();
        DoubleBufferPanel outerPanel1 = new DoubleBufferPanel();
        //-----------------
        PictureBox p0pcbx0 = new PictureBox();
        PictureBox p0pcbx1 = new PictureBox();
        PictureBox p0pcbx2 = new PictureBox();
        PictureBox p0pcbx3 = new PictureBox();
        PictureBox p0pcbx4 = new PictureBox();
        PictureBox p0pcbx5 = new PictureBox();
        PictureBox p0pcbx6 = new PictureBox();
        PictureBox p0pcbx7 = new PictureBox();
        PictureBox p0pcbx8 = new PictureBox();
        //-----------------
        Point[] specSftPnt1 = new Point[] { 
            new Point(562, 40), new Point(478, 64), new Point(394, 87), new Point(310, 110), new Point(226, 134), new Point(142, 157), new Point(58, 180)
        };
        /// <summary>
        /// Nine slots, matching the nine picture boxes and aryLocBtn. Five sit at y=40 and four at
        /// y=180, with x stepping by 126 from 58. specSftPnt1 runs seven points from the last top
        /// slot (562,40) to the first bottom slot (58,180), with x falling by 84 and y rising by 23
        /// or 24 each step.
        /// </summary>
        Point[] aryPnt = new Point[] { 
            new Point(58, 40), new Point(184, 40), new Point(310, 40), new Point(436, 40), new Point(562, 40),
            new Point(58, 180), new Point(184, 180), new Point(310, 180), new Point(436, 180)
        };
        /// <summary>
        /// Each entry pairs a Windows language identifier with a three-letter tag, for example
        /// 0x0409 (English, United States) with "eng". The table has 17 entries.
        /// </summary>
        internal LangInfo[] aryLang = new LangInfo[] {
            new LangInfo(0x0801,"ara"), new LangInfo(0x0804,"chs"), new LangInfo(0x0404,"cht"), new LangInfo(0x0409,"eng"), 
            new LangInfo(0x040C,"fre"), new LangInfo(0x0407,"ger"), new LangInfo(0x0421,"ind"), new LangInfo(0x0410,"ite"), 
            new LangInfo(0x0411,"jap"), new LangInfo(0x0412,"kor"), new LangInfo(0x0429,"far"), new LangInfo(0x0415,"pol"), 
            new LangInfo(0x0416,"por"), new LangInfo(0x0C0A,"spa"), new LangInfo(0x041E,"tha"), new LangInfo(0x041F,"tur"), 
            new LangInfo(0x042A,"vie")
        };
        List<System.Drawing.Bitmap> LstBmp = new List<System.Drawing.Bitmap>();
        List<UInt16> LstNode = new List<UInt16>();
        List<int> LstBtnLoc = new List<int>();
        List<MOVEINFO> LstNdSftBtn = new List<MOVEINFO>();
        List<Point> LstLoc = new List<Point>();
        List<PictureBox> LstPicbx = new List<PictureBox>();
        List<int> LstNdSftLoc = new List<int>();
        List<DFRAMETABLE> lstFT = new List<DFRAMETABLE>();
        List<DITEMTABLE> lstIT = new List<DITEMTABLE>();
        List<TokenItem> lstTkn = new List<TokenItem>();
        //-----------------
        bool[] tlabPressed = new bool[5];
        /// <summary>
        /// One entry per slot in aryPnt.
        /// </summary>
        int[] aryLocBtn = new int[9];
        //-----------------
        int stopPos = -1;
        int PageNum = -1;
        Boolean bLeftShft = true;
        Boolean bSupXMP1 = true;
        Boolean bSupXMP2 = true;
        Boolean bPatchData = true;
        UInt16 iid = 200;
        /// <summary>
        /// The leading space lets this be appended straight to a number, so 45 + Cel gives "45 °C".
        /// </summary>
        string Cel = " °C";
        string QBoost = "QBoost\\GSQB.exe";
        /// <summary>
        /// Unlike the other paths, this one starts with a backslash, so it reads as a subpath
        /// joined after a base directory.
        /// </summary>
        string atBIOS = "\\Contoso\\@BIOS\\BIOS_Run.exe";
        string LiveUpd = "UpdExe.exe";
        string PipeClient = "picln.exe";
        /// <summary>
        /// Starts as (0,0).
        /// </summary>
        Point dwnLoc = new Point();
        //-----------------
        Label tab_ovclk = new Label();
        Label tab_btdisk = new Label();
        Label tab_pcstau = new Label();
        Label tab_itghw = new Label();
        Label tab_pwrmang = new Label();
        Label val_BCLK = new Label();
        Label val_CpuFreq = new Label();
        Label val_MemFreq = new Label();
        Label val_rtDramF = new Label();
        Label val_TotMemSize = new Label();
        Label val_CpuT = new Label();
        Label val_Vcore = new Label();
        Label val_dramV = new Label();
        Label val_CurSysT = new Label();
        Label val_CurCpuF = new Label();
        Label val_CurPwrF = new Label();
        Label val_CurSysF1 = new Label();
        Label val_CurSysF2 = new Label();
        Label val_CurSysF3 = new Label();
        Label val_CurSysF4 = new Label();
        Label val_CurSysF5 = new Label();
        //-----------------
        public Form1() {
            // Must run first, because it creates the designer controls the rest of the form relies
            // on.
            InitializeComponent();
            // After this call, PreFilterMessage on this form sees every message in the
            // application's message loop before dispatch. Returning true there stops the message.
            // The filter stays registered until RemoveMessageFilter is called.
            Application.AddMessageFilter(this);
            FormClosed += new FormClosedEventHandler(Form1_FormClosed);
        }
    }
}
