using System;
using System.Text;
using System.Windows.Forms;

namespace brilaRio
{
    /// <summary>
    /// Asks the supervisor password. OK only when it matches the one kept in brilario.ini, and
    /// then Program.bInpwAlready is set, so it is not asked again.
    /// </summary>
    public partial class InpPwForm : Form
    {
        public InpPwForm()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder(64);
            Program.GetPrivateProfileString("Password", "SvPw", "", sb, 64, Program.inifile);
            if (txt_Pw.Text.Length == 0 || txt_Pw.Text != sb.ToString())
            {
                MessageBox.Show("Password incorrect", "Input Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_Pw.Text = "";
                return;
            }
            Program.bInpwAlready = true;
            DialogResult = DialogResult.OK;
        }
    }
}
