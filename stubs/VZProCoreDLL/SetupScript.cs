// Part of the firmware stand-in, shared by SCEWIN.exe and the VZProCoreDLL stand-in: the setup
// script (Form Set / Form ID / Setup Question blocks, Token, Offset, Width, BIOS Default,
// Options = *[key]label or Value = hex), read, changed and written, and the HII string file
// that goes with it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace VZProCoreDLL
{
    public class SetupQuestion
    {
        public string Desc;
        public ushort Token;
        public ushort Offset;
        public int Width;
        public uint DefValue;
        // Line of "Value =" for a numeric question, -1 for an option question.
        public int ValueLine = -1;
        // Lines of the options, with their keys.
        public List<int> OptionLines = new List<int>();
        public List<uint> OptionKeys = new List<uint>();
    }

    public class SetupScript
    {
        /// <summary>The firmware's current setup, beside the program.</summary>
        public static readonly string CurrentSetup = Path.Combine("firmware", "setup.txt");
        /// <summary>The GUID that starts the HII package list of the setup's strings.</summary>
        public static readonly Guid HiiPkgListGuid = new Guid("A04A27F4-DF00-4D42-B552-39511302113D");

        public List<string> Lines = new List<string>();
        public List<SetupQuestion> Questions = new List<SetupQuestion>();

        public static SetupScript Load(string path)
        {
            SetupScript s = new SetupScript();
            s.Lines.AddRange(File.ReadAllLines(path));
            s.Parse();
            return s;
        }

        static string After(string line, char c)
        {
            return line.Substring(line.IndexOf(c) + 1).Trim();
        }

        static uint Hex(string s)
        {
            return uint.Parse(s.Trim(), NumberStyles.AllowHexSpecifier);
        }

        void Parse()
        {
            SetupQuestion q = null;
            bool inOptions = false;
            for (int i = 0; i < Lines.Count; i++)
            {
                string line = Lines[i];
                string l = line.ToLower();
                if (l.Trim().Length == 0)
                {
                    q = null;
                    inOptions = false;
                }
                else if (l.Contains("setup question"))
                {
                    q = new SetupQuestion();
                    q.Desc = After(line, '=');
                    Questions.Add(q);
                }
                else if (q == null)
                {
                }
                else if (inOptions || l.Contains("options"))
                {
                    int b = line.IndexOf('[');
                    inOptions = b != -1;
                    if (inOptions)
                    {
                        q.OptionLines.Add(i);
                        q.OptionKeys.Add(Hex(line.Substring(b + 1, line.IndexOf(']') - b - 1)));
                    }
                }
                else if (l.Contains("token"))
                    q.Token = (ushort)Hex(line.Substring(line.IndexOf('=') + 1, line.IndexOf("//") - line.IndexOf('=') - 1));
                else if (l.Contains("offset"))
                    q.Offset = (ushort)Hex(After(line, '='));
                else if (l.Contains("width"))
                    q.Width = (int)Hex(After(line, '='));
                else if (l.Contains("bios default") && line.Contains("["))
                    q.DefValue = Hex(line.Substring(line.IndexOf('[') + 1, line.IndexOf(']') - line.IndexOf('[') - 1));
                else if (l.Contains("bios default"))
                    q.DefValue = Hex(After(line, '='));
                else if (l.Contains("value"))
                    q.ValueLine = i;
            }
        }

        public SetupQuestion Find(string desc)
        {
            return Questions.Find(q => q.Desc == desc);
        }

        public uint ValueOf(SetupQuestion q)
        {
            return Hex(After(Lines[q.ValueLine], '='));
        }

        /// <summary>Moves the '*' of an option question to the option with the key.</summary>
        public bool SetOption(string desc, uint key)
        {
            SetupQuestion q = Find(desc);
            if (q == null || !q.OptionKeys.Contains(key))
                return false;
            for (int k = 0; k < q.OptionLines.Count; k++)
            {
                string line = Lines[q.OptionLines[k]];
                int b = line.IndexOf('[');
                string head = line.Substring(0, b).TrimEnd('*');
                Lines[q.OptionLines[k]] = head + (q.OptionKeys[k] == key ? "*" : "") + line.Substring(b);
            }
            return true;
        }

        /// <summary>Sets the value of a numeric question.</summary>
        public bool SetValue(string desc, uint value)
        {
            SetupQuestion q = Find(desc);
            if (q == null || q.ValueLine == -1)
                return false;
            string line = Lines[q.ValueLine];
            Lines[q.ValueLine] = line.Substring(0, line.IndexOf('=') + 1) + value.ToString("X" + (q.Width * 2));
            return true;
        }

        public void Save(string path)
        {
            File.WriteAllLines(path, Lines.ToArray());
        }

        /// <summary>
        /// Writes the English strings of the setup: the package-list GUID and its length, a
        /// package header, the "en-US" tag, then one UTF-16LE string for each token from 3 up,
        /// each introduced by the block byte 0x14, and a closing 0x14.
        /// </summary>
        public void SaveHii(string path)
        {
            int max = 3;
            foreach (SetupQuestion q in Questions)
                max = Math.Max(max, q.Token);
            MemoryStream strings = new MemoryStream();
            for (int t = 3; t <= max; t++)
            {
                SetupQuestion q = Questions.Find(x => x.Token == t);
                strings.WriteByte(0x14);
                byte[] b = Encoding.Unicode.GetBytes(q != null ? q.Desc : "");
                strings.Write(b, 0, b.Length);
            }
            strings.WriteByte(0x14);

            MemoryStream pkg = new MemoryStream();
            pkg.Write(new byte[4], 0, 4);                       // package header
            byte[] tag = Encoding.ASCII.GetBytes("en-US");
            pkg.Write(tag, 0, tag.Length);
            pkg.Write(new byte[20 - tag.Length - 1], 0, 20 - tag.Length - 1);
            byte[] s = strings.ToArray();
            pkg.Write(s, 0, s.Length);                          // the first 0x14 is the 20th byte

            byte[] body = pkg.ToArray();
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(HiiPkgListGuid.ToByteArray(), 0, 16);
                fs.Write(BitConverter.GetBytes((uint)(20 + body.Length)), 0, 4);
                fs.Write(body, 0, body.Length);
            }
        }
    }
}
