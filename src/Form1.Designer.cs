using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using CustomControls;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;

namespace brilaRio
{
	public partial class Form1 : Form, IMessageFilter
	{
		public const Int32 WM_DESTROY = 0x0002;
		public const Int32 WM_NCLBUTTONDOWN = 0xA1;
		public const Int32 HT_CAPTION = 0x2;  // move 
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern Int32 SendMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, Int32 lParam);
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		private IContainer components;
		private PictureBox picbxTxt;
		private PictureBox picbxDock;
		private PictureBox picbxCma;
		private PictureBox picbxSub;
		private PictureBox picbxRtrn;
		private PictureBox picbxPwr;
		private CustomScrollbar customScrollbar1;
		private PictureBox picbx_cirbtn4;
		private PictureBox picbx_cirbtn3;
		private PictureBox picbx_cirbtn2;
		private PictureBox picbx_cirbtn1;
		private CustomScrollbar customScrollbar2;
		private Label lab_save;
		private Label lab_Home;
		private Label lab_Bookmark;
		private Label lab_Snapshot;
		private Label lab_MdyIcon;
		private Label lab_PrePage;
		private Label lab_Restart;
		private Label lab_Ovrclk;
		private Label lab_Btdisk;
		private Label lab_Qukboost;
		private Label lab_Pcstau;
		private Label lab_atBios;
		private Label lab_Inghw;
		private Label lab_PwrMang;
		private Label lab_LdDef;
		private Label lab_SetSvPw;
		private PictureBox picbx_cirbtn5;
		private LogFile logfile = new LogFile();

		#region Variables
		private FRAMETABLE[] aryFmt = new FRAMETABLE[]
		{
				new FRAMETABLE()
				{ Type = 0,Left = 5,Top = 1,Width = 964,Height = 130,HzT =  5,WzT = 53,TSc = 4, HzBC = 5,WzBC = 2,BSW = 4, BSc = 4,
				Vzst = 0,Hist = 0,Hzst = 5,Wzst = 23,Word = " ",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 0,Left = 5,Top = 130,Width = 964,Height = 23,HzT =  5,WzT = 53,TSc = 4, HzBC = 5,WzBC = 2,BSW = 4, BSc = 4,
				Vzst = 0,Word = " ",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 1,Left = 5,Top = 153,Width = 964,Height = 150,HzT =  7,WzT = 50,TSc = 2, HzBC = 5,WzBC = 0,BSW = 0, BSc = 2,
				Vzst = 1,Hist = 3,Hzst = 2,Wzst = 1,Word = " ",Cbst = "on"},
				new FRAMETABLE()
				{ Type = 1,Left = 5,Top = 308,Width = 964,Height = 150,HzT =  7,WzT = 50,TSc = 2, HzBC = 5,WzBC = 0,BSW = 0, BSc = 2,
				Vzst = 1,Hist = 2,Hzst = 2,Wzst = 1,Word = " ",Cbst = "on"},
				new FRAMETABLE()
				{ Type = 0,Left = 5,Top = 463,Width = 964,Height = 23,HzT =  5,WzT = 53,TSc = 4, HzBC = 5,WzBC = 2,BSW = 4, BSc = 4,
				Vzst = 0,Word = " ",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 0,Left = 5,Top = 486,Width = 964,Height = 30,HzT =  5,WzT = 53,TSc = 4, HzBC = 5,WzBC = 2,BSW = 4, BSc = 4,
				Vzst = 0,Word = " ",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 0,Left = 5,Top = 516,Width = 964,Height = 350,HzT = 7,WzT = 50,TSc = 2, HzBC = 2,WzBC = 2,BSW = 0, BSc = 0,
				Vzst = 0,Word = "Select SMT Mode Features.",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 0,Left = 765,Top = 153,Width = 200,Height = 413,HzT =  2,WzT = 0,TSc = 0,HzBC = 2,WzBC = 2,BSW = 0, BSc = 0,
				Vzst = 0,Word = "SMT Mode",Cbst = "off"},
				new FRAMETABLE()
				{ Type = 0,Left = 765,Top = 566,Width = 200,Height = 323,HzT =  2,WzT = 0,TSc = 0,HzBC = 2,WzBC = 2,BSW = 0, BSc = 0,
				Vzst = 0,Hist = 0,Hzst = 0,Wzst = 2,Word = " ",Cbst = "off"},
				};
		private ITEMTABLE[] aryItm =new ITEMTABLE[]
		{
				new ITEMTABLE()
					{ No = 0, Frame = 1, Line = 0, Top = 1, Left = 1, Wzt = 55, Kmod = 0, Val1 = 160, Val2 = 45, Comw = 25, Comh = 23,
					Text = "Select SMT Mode Features.", Itext =" ", Ltext = "0", Scal = 0, Scas = 1,fzst = 0, fzar = 100,Imga = false, Vala = false, Raba = false},
				new ITEMTABLE()
					{ No = 1, Frame = 2, Line = 0, Top = 1, Left = 1, Wzt = 55, Kmod = 0, Val1 = 160, Val2 = 45, Comw = 25, Comh = 23,
					Text = "Enable SMT Mode of feature. ", Itext =" ", Ltext = "0", Scal = 0, Scas = 1,fzst = 0, fzar = 100,Imga = false, Vala = false, Raba = false},
				new ITEMTABLE()
					{ No = 2, Frame = 3, Line = 0, Top = 2, Left = 1, Wzt = 50, Kmod = 0, Val1 = 0, Val2 = 28, Comw = 175, Comh = 23,
					Text = "Enable SMT Mode. ", Itext =" ", Ltext = "Enables or disable SMT Mode ", Scal = 0, Scas = 0,fzst = 1, fzar = 100,Imga = false, Vala = false, Raba = false},
				new ITEMTABLE()
					{ No = 3, Frame = 4, Line = 0, Top = 3, Left = 1, Wzt = 50, Kmod = 0, Val1 = 0, Val2 = 28, Comw = 175, Comh = 23,
					Text = "Enable accelerated single \r\nthread execution. ", Itext =" ", Ltext = "\r\nEnables or disable theaccelerated single \r\nthread execution in SMT Mode. ", Scal = 0, Scas = 0,fzst = 1, fzar = 100,Imga = false, Vala = false, Raba = false},
		};
		private int shwbarwidth;
		private int org_width;
		private int idx0 = 0;
		private int Off_x = 0;    //Form Moving Offset
		private int Off_y = 0;
		private int prePos=0;    //Previous selected line number
		private int nowPos=0;   //Latest selected line number
		private int dwnPos;
		private int upPos;
		private int scount;
		private int moveform;
		private int moveto;
		private int SpeSftBtnIdx;
		private int sft_time;
		private int dwnBtn;
		private int SpeSftIdx;
		private int ssftbtnNum;

		private int numCore;
		private int numDIMM;
		private int numMemSlot;
		private int cpu_ratio;
		private int iBCLK;
		private int numToken;
		
		private double memMultipler;
		private bool bSpeShft;
		private bool bDock;
		private bool moving;
		private bool bLBtnDwn;
		private bool bIsGerman = false;
		private bool bIgnore;
		private bool bCmbxInit=false;
		private bool bX64;
		private uint fl;   //number of frames in aryFmt
		private uint il;   //number of items in aryItm
		private ushort select;   //boot setting
		private ushort fid;
		private ushort curNode;
		private ushort mitNode;
		private ushort advmsNode;
		private string DefRtlDramF ;
		private string cpuInfo;
		private string biosfile;
		private string binfile;
		private string uefiTool;
		private string restart;
		private CPU_TYPE cpuType;
		#endregion

		#region DLL

		//Switch Power Priority

		internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
		internal const int SE_PRIVILEGE_ENABLED = 0x0002;
		internal const int TOKEN_QUERY = 0x00000008;
		internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
		internal const int EWX_LOGOFF = 0x00000000;
		internal const int EWX_SHUTDOWN = 0x00000001;
		internal const int EWX_REBOOT = 0x00000002;
		internal const int EWX_FORCE = 0x00000004;
		internal const int EWX_POWEROFF = 0x00000008;
		internal const int EWX_FORCEIFHUNG = 0x00000010;
		internal const int BUFSIZE = 256;
		internal const int BUFFER_SIZE = 1024;

		[DllImport("kernel32.dll", ExactSpelling=true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", ExactSpelling = true,SetLastError=true)]
		internal static extern bool OpenProcessToken( IntPtr h,int acc,ref IntPtr phtok);
		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue( string host,  string name,ref long pluid);

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool AdjustTokenPrivileges( IntPtr htok,bool disall, ref TokPriv1Luid newst,int len, IntPtr prev, IntPtr relen );
		[DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool ExitWindowsEx( int flg,int rea);

		[DllImport("user32.dll")]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
