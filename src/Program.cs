/*
 * Holds the program's start-up and the static state its forms share. Main turns on visual styles,
 * then calls ReadSvPw, then opens Form1. ReadSvPw points inifile at brilario.ini beside the
 * program and records whether a supervisor password is set. The dialogs then read and write that
 * same file through the kernel32 profile imports. The core library is reached only through the pf
 * delegate fields, each bound to a CoreLib method.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using VZProCoreDLL;

namespace brilaRio
{
    /// <summary>
    /// Entry point and the state that Form1 and its dialogs share: paths, language, the tile
    /// settings read from brilario.ini, the supervisor password flags, and the entry points of the
    /// core library ("pf" = pointer to function), bound here to VZProCoreDLL.
    /// </summary>
    static class Program
    {
        public static string CurrentPath = "";
        public static int LangId;
        /// <summary>
        /// This bare name is replaced by a full path in ReadSvPw, so every later profile read or
        /// write goes to the file beside the program.
        /// </summary>
        public static string inifile = "brilario.ini";
        public static string strDefLang;
        public static string strLangSetting;
        public static int num_of_btn;
        public static bool[] aryBtnUsed = new bool[9];
        public static bool bSvPwEnable = false;
        /// <summary>
        /// InpPwForm sets this after a correct entry, so the password is asked at most once per
        /// run.
        /// </summary>
        public static bool bInpwAlready = false;
        // Set by the ProcItemData thread and polled by the UI thread in ChkDataReady.
        public static volatile bool bDataReady = false;

        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        #region core library
        public delegate uint SearchBDR();
        public delegate bool InitEFILib();
        public delegate void GetEFIAllData(ref uint fl, FRAMETABLE[] fmt, ref uint il, ITEMTABLE[] itm);
        public delegate int GBFunc(int func, uint idx, StringBuilder sb, IntPtr p);
        public delegate int GBFunc4(StringBuilder desc, int func, ushort token, ushort offset, uint value, StringBuilder err);
        public delegate int SPDFunc(int func, uint idx, StringBuilder sbIn, IntPtr p, StringBuilder sbOut);
        public delegate int DLL_Function(int func, int idx, StringBuilder sb);
        public delegate int ParsBIOS(int func, int a, int b, uint value, StringBuilder sb, IntPtr p, StringBuilder err);

        /// <summary>
        /// These are bound once, when Program is first used, and callers invoke the entries through
        /// these fields.
        /// </summary>
        public static SearchBDR pfSearchBDR = CoreLib.SearchBDR;
        public static InitEFILib pfInitEFILib = CoreLib.InitEFILib;
        public static GetEFIAllData pfGetEFIAllData = CoreLib.GetEFIAllData;
        public static GBFunc pfGBFunc = CoreLib.GBFunc;
        public static GBFunc4 pfGBFunc4 = CoreLib.GBFunc4;
        public static SPDFunc pfSPDFunc = CoreLib.SPDFunc;
        public static DLL_Function pfDLL_Function = CoreLib.DLL_Function;
        public static ParsBIOS pfParsBIOS = CoreLib.ParsBIOS;
        #endregion

        public static void DbgStr(string str)
        {
            Debug.WriteLine(str);
        }

        /// <summary>
        /// Reads whether a supervisor password is kept in brilario.ini beside the program.
        /// </summary>
        public static void ReadSvPw()
        {
            string path = Assembly.GetExecutingAssembly().Location;
            // For example, C:\App\brilaRio.exe gives C:\App\brilario.ini; a path with no backslash
            // gives LastIndexOf -1, so the result is just brilario.ini.
            inifile = path.Substring(0, path.LastIndexOf('\\') + 1) + "brilario.ini";
            StringBuilder sb = new StringBuilder(64);
            // A missing key or section yields the empty default, and values longer than 63
            // characters are cut to fit the 64-character buffer.
            GetPrivateProfileString("Password", "SvPw", "", sb, 64, inifile);
            // Only the flag is kept; InpPwForm reads the password from the file again when it
            // checks it.
            bSvPwEnable = sb.Length > 0;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This runs before Form1 is built, so inifile and bSvPwEnable are set before any
            // dialog uses them.
            ReadSvPw();
            Application.Run(new Form1());
        }
    }
}
