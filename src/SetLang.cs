using System;
using System.Linq;
using System.Windows.Forms;

namespace brilaRio
{
    /// <summary>
    /// Picks the language of the program, one of Form1's languages or default (the system's),
    /// and writes it to brilario.ini as [LangID] ID.
    /// </summary>
    public partial class SetLang : Form
    {
        public SetLang()
        {
            InitializeComponent();
            cmbx_Lang.Items.Add("default");
            Form1 main = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            if (main != null)
            {
                foreach (LangInfo li in main.aryLang)
                    cmbx_Lang.Items.Add(li.language);
            }
            cmbx_Lang.SelectedItem = Program.strLangSetting;
            if (cmbx_Lang.SelectedIndex < 0)
                cmbx_Lang.SelectedIndex = 0;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Program.WritePrivateProfileString("LangID", "ID", cmbx_Lang.SelectedItem.ToString(), Program.inifile);
            DialogResult = DialogResult.OK;
        }
    }
}
