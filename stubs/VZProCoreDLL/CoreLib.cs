// Stand-in for the core library (VZProCoreDLL) that reads and writes the firmware setup and the
// hardware readings. The device's state is data beside the program: the exported setup script,
// and firmware/device.ini for what the script can't hold (ranges of the numeric questions, CPU,
// sensors, fans and memory modules), read again at each call so an edit shows at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using brilaRio;

namespace VZProCoreDLL
{
    public static class CoreLib
    {
        public static readonly string DeviceFile = Path.Combine("firmware", "device.ini");
        // The setup loaded by ParsBIOS 0 and changed by 5 and 8 until 6 writes it.
        static SetupScript bios;

        /// <summary>[section] key=value of device.ini, keys as "section.key" in lower case.</summary>
        static Dictionary<string, string> Device()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            string sec = "";
            foreach (string raw in File.ReadAllLines(DeviceFile))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    sec = line.Trim('[', ']').ToLower();
                else if (line.Contains("=") && !line.StartsWith(";"))
                    d[sec + "." + line.Substring(0, line.IndexOf('=')).Trim().ToLower()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return d;
        }

        static string Get(string key)
        {
            string v;
            return Device().TryGetValue(key, out v) ? v : "";
        }

        /// <summary>Entry idx of a comma-separated list.</summary>
        static string Item(string key, uint idx)
        {
            string[] l = Get(key).Split(',');
            return idx < l.Length ? l[idx].Trim() : "";
        }

        static int Put(StringBuilder sb, string s)
        {
            if (sb == null)
                return 0;
            sb.Length = 0;
            sb.Append(s);
            return 1;
        }

        /// <summary>Nonzero: the firmware is UEFI.</summary>
        public static uint SearchBDR()
        {
            return File.Exists(DeviceFile) ? 1u : 0u;
        }

        public static bool InitEFILib()
        {
            return File.Exists(SetupScript.CurrentSetup) && File.Exists(DeviceFile);
        }

        /// <summary>
        /// A frame for each form of the setup and an item for each numeric question that
        /// device.ini gives ranges for: [Range] TOKEN = FLAGS DIVISOR MIN-STEP-MAX ..., the
        /// flags as show_item reads RelationValue (0x10000 Auto, 0x20000 Normal) without the
        /// count of ranges. With null tables only the counts are given.
        /// </summary>
        public static void GetEFIAllData(ref uint fl, FRAMETABLE[] fmt, ref uint il, ITEMTABLE[] itm)
        {
            SetupScript s = SetupScript.Load(SetupScript.CurrentSetup);
            Dictionary<string, string> dev = Device();
            List<string> forms = new List<string>();
            for (int i = 0; i < s.Lines.Count; i++)
            {
                if (s.Lines[i].ToLower().Contains("title"))
                    forms.Add(s.Lines[i].Substring(s.Lines[i].IndexOf('=') + 1).Trim());
            }
            List<ITEMTABLE> items = new List<ITEMTABLE>();
            foreach (SetupQuestion q in s.Questions)
            {
                string range;
                if (q.ValueLine == -1 || !dev.TryGetValue("range." + q.Token.ToString("x4"), out range))
                    continue;
                string[] f = range.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                ITEMTABLE it = new ITEMTABLE();
                it.Token = q.Token;
                it.Value = q.Offset;
                it.DefValue = q.DefValue;
                it.Relation = 0x500;
                it.RelationValue = uint.Parse(f[0], NumberStyles.AllowHexSpecifier) | (uint)(f.Length - 2);
                it.SFOD = int.Parse(f[1]);
                int skip = 0;
                for (uint bit = 0x40000; bit <= 0x100000; bit <<= 1)
                {
                    if ((it.RelationValue & bit) != 0)
                        skip++;
                }
                it.TxtItem = new byte[4 * skip + Marshal.SizeOf(typeof(Rela500)) * (f.Length - 2)];
                for (int r = 2; r < f.Length; r++)
                {
                    string[] m = f[r].Split('-');
                    int[] rec = { -1, 0, 0, int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]) };
                    for (int k = 0; k < rec.Length; k++)
                        Array.Copy(BitConverter.GetBytes(rec[k]), 0, it.TxtItem, 4 * skip + 24 * (r - 2) + 4 * k, 4);
                }
                items.Add(it);
            }
            if (fmt != null)
            {
                for (int i = 0; i < fmt.Length && i < forms.Count; i++)
                    fmt[i].Word = forms[i];
            }
            if (itm != null)
            {
                for (int i = 0; i < itm.Length && i < items.Count; i++)
                    itm[i] = items[i];
            }
            fl = (uint)forms.Count;
            il = (uint)items.Count;
        }

        /// <summary>
        /// 0 init, 2 number of cores, 3 core idx's temperature, 4 its non-turbo and 5 its turbo
        /// frequency, 6 the microcode revision.
        /// </summary>
        public static int GBFunc(int func, uint idx, StringBuilder sb, IntPtr p)
        {
            switch (func)
            {
                case 0: return 1;
                case 2: return Put(sb, Get("cpu.cores"));
                case 3: return Put(sb, Item("cpu.coretemp", idx));
                case 4: return Put(sb, Item("cpu.nonturbo", idx));
                case 5: return Put(sb, Item("cpu.turbo", idx));
                case 6: return Put(sb, Get("cpu.microcode"));
            }
            return 0;
        }

        /// <summary>Sets a numeric question through its token and offset (8), as ParsBIOS 8.</summary>
        public static int GBFunc4(StringBuilder desc, int func, ushort token, ushort offset, uint value, StringBuilder err)
        {
            if (func != 8 || bios == null)
                return 0;
            SetupQuestion q = bios.Questions.Find(x => x.Token == token && x.Offset == offset);
            if (q != null && bios.SetValue(q.Desc, value))
                return 1;
            Put(err, "No such setting: " + desc);
            return 0;
        }

        /// <summary>
        /// Memory modules: 0 init, 1 number of modules, 3 slot idx's maker, 57 number of slots,
        /// 59 and 60 whether module idx supports XMP profile 1 and 2 ("0" = no). Counts and
        /// flags go to both buffers.
        /// </summary>
        public static int SPDFunc(int func, uint idx, StringBuilder sbIn, IntPtr p, StringBuilder sbOut)
        {
            string s;
            switch (func)
            {
                case 0: return 1;
                case 1: s = Get("dimm.makers").Split(',').Length.ToString(); break;
                case 3: return Put(sbIn, Item("dimm.makers", idx));
                case 57: s = Get("dimm.slots"); break;
                case 59: s = Item("dimm.xmp1", idx); break;
                case 60: s = Item("dimm.xmp2", idx); break;
                default: return 0;
            }
            Put(sbIn, s);
            return Put(sbOut, s);
        }

        /// <summary>
        /// Readings: 1 CPU temperature, 2 system temperature, 5 Vcore, 6 DRAM voltage, 21 CPU
        /// name, 22 CPUID (after a 10-character prefix), 24 the fans as "name:value:" pairs.
        /// Others (25, 32: refresh requests) give nothing.
        /// </summary>
        public static int DLL_Function(int func, int idx, StringBuilder sb)
        {
            switch (func)
            {
                case 1: return Put(sb, Get("cpu.temp"));
                case 2: return Put(sb, Get("board.systemp"));
                case 5: return Put(sb, Get("cpu.vcore"));
                case 6: return Put(sb, Get("board.dramv"));
                case 21: return Put(sb, Get("cpu.name"));
                case 22: return Put(sb, "CPUID   : " + Get("cpu.cpuid"));
                case 24: return Put(sb, Get("board.fans"));
            }
            Put(sb, "");
            return 0;
        }

        /// <summary>
        /// The setup script: 0 loads the file named in sb, 5 moves the default mark of the
        /// option question named in sb to the option value, 8 sets the numeric question named
        /// in sb to value, 6 writes the script to the file named in sb.
        /// </summary>
        public static int ParsBIOS(int func, int a, int b, uint value, StringBuilder sb, IntPtr p, StringBuilder err)
        {
            try
            {
                switch (func)
                {
                    case 0:
                        bios = SetupScript.Load(sb.ToString());
                        return 1;
                    case 5:
                        if (bios.SetOption(sb.ToString(), value))
                            return 1;
                        break;
                    case 8:
                        if (bios.SetValue(sb.ToString(), value))
                            return 1;
                        break;
                    case 6:
                        bios.Save(sb.ToString());
                        return 1;
                }
                Put(err, "No such setting: " + sb);
            }
            catch (Exception e)
            {
                Put(err, e.Message);
            }
            return 0;
        }
    }
}
