using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace brilaRio.Tests
{
    /// <summary>
    /// Runs the real Form1 as the program does, in a fresh copy of the output folder's data and
    /// tools, and answers its dialogs: each modal form that opens is handed to the next queued
    /// answer; message boxes without one are closed with OK, and their texts kept in Messages.
    /// </summary>
    public static class Ui
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        public static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        public static readonly List<string> Messages = new List<string>();
        static System.Windows.Forms.Timer closer;
        static string folder;

        /// <summary>Makes a new folder with the program's files and makes it the current one.</summary>
        public static string NewFolder()
        {
            // The previous test's folder goes first; a process still holding it keeps it.
            if (folder != null)
            {
                Environment.CurrentDirectory = Path.GetTempPath();
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                }
            }
            string dir = Path.Combine(Path.GetTempPath(), "brilaRio-" + Guid.NewGuid().ToString("N"));
            foreach (string f in Directory.GetFiles(Bin, "*", SearchOption.AllDirectories))
            {
                string rel = f.Substring(Bin.Length + 1);
                if (rel.EndsWith(".pdb") || rel.EndsWith(".txt") && !rel.StartsWith("firmware") || rel.EndsWith(".log"))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, rel)));
                File.Copy(f, Path.Combine(dir, rel));
            }
            Environment.CurrentDirectory = dir;
            folder = dir;
            return dir;
        }

        /// <summary>Starts Form1 in a new folder, or in the current one when fresh is false.</summary>
        public static Form1 Start(bool fresh = true)
        {
            if (fresh)
                NewFolder();
            // As Main does at start.
            Program.ReadSvPw();
            Program.bDataReady = false;
            Program.bInpwAlready = false;
            Program.aryBtnUsed = new bool[9];
            Messages.Clear();
            Answers.Clear();
            // A new timer each time: it ticks only on the thread that runs this test.
            if (closer != null)
                closer.Dispose();
            closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += (s, e) => Answer();
            closer.Start();
            Form1 f = new Form1();
            f.Show();
            Pump(300);
            return f;
        }

        static void Answer()
        {
            Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && !(x is Form1));
            if (dlg == null || dlg.Tag as string == "answered")
                return;
            dlg.Tag = "answered";
            if (dlg.GetType().Name.Contains("MessageBox"))
            {
                FieldInfo text = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(text != null ? (string)text.GetValue(dlg) : dlg.Text);
                if (Answers.Count == 0 || !(Answers.Peek().Target is MessageAnswer))
                {
                    dlg.DialogResult = DialogResult.OK;
                    return;
                }
            }
            if (Answers.Count > 0)
            {
                // Run from the message loop, not inside this tick, so that a message box the
                // answer opens is answered in turn.
                Action<Form> answer = Answers.Dequeue();
                dlg.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(dlg);
                    }
                    catch (Exception)
                    {
                        dlg.DialogResult = DialogResult.Cancel;
                    }
                    // A dialog that refused the answer stays open for the next one.
                    if (dlg.DialogResult == DialogResult.None)
                        dlg.Tag = null;
                });
            }
            else
                dlg.DialogResult = DialogResult.Cancel;
        }

        class MessageAnswer
        {
            public DialogResult Result;
            public void Close(Form f) { f.DialogResult = Result; }
        }

        /// <summary>Queues the answer to the next message box.</summary>
        public static void AnswerMessage(DialogResult r)
        {
            Answers.Enqueue(new MessageAnswer { Result = r }.Close);
        }

        /// <summary>Queues the answer to the next dialog: fills its text boxes, then clicks OK.</summary>
        public static void AnswerDialog(params string[] texts)
        {
            Answers.Enqueue(dlg =>
            {
                TextBox[] boxes = dlg.Controls.OfType<TextBox>().OrderBy(t => t.TabIndex).ToArray();
                for (int i = 0; i < texts.Length; i++)
                    boxes[i].Text = texts[i];
                Field<Button>(dlg, "btn_OK").PerformClick();
            });
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        /// <summary>Releases the left button on the tile's slot, as a click on it does.</summary>
        public static void ClickTile(Form1 f, int tile)
        {
            PictureBox pb = Field<List<PictureBox>>(f, "LstPicbx")[tile];
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0);
            Call(f, "p0picbx_MouseDown", pb, e);
            Call(f, "p0picbx_MouseUp", pb, e);
            Pump(100);
        }

        /// <summary>The texts of the labels on innerPanel, the page's rows.</summary>
        public static List<string> Rows(Form1 f)
        {
            return Field<Control>(f, "innerPanel").Controls.OfType<Label>().Select(l => l.Text).ToList();
        }

        public static ComboBox Combo(Form1 f, string caption)
        {
            Control.ControlCollection c = Field<Control>(f, "innerPanel").Controls;
            int i = c.Cast<Control>().ToList().FindIndex(x => x is Label && x.Text == caption);
            return (ComboBox)c[i + 1];
        }
    }
}
