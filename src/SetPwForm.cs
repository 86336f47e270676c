using System;
using System.Windows.Forms;

namespace brilaRio
{
    /// <summary>
    /// Sets the supervisor password, or clears it when both boxes are left empty. It is kept in
    /// brilario.ini, and Program.bSvPwEnable follows it.
    /// </summary>
    public partial class SetPwForm : Form
    {
        public SetPwForm()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_Pw.Text != txt_CfmPw.Text)
            {
                MessageBox.Show("Confirm password fail", "Set Supervisor Password", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Program.WritePrivateProfileString("Password", "SvPw", txt_Pw.Text, Program.inifile);
            Program.bSvPwEnable = txt_Pw.Text.Length > 0;
            if (Program.bSvPwEnable)
                MessageBox.Show("Enable password success", "Set Supervisor Password");
            else
                MessageBox.Show("Disable password success", "Set Supervisor Password");
            DialogResult = DialogResult.OK;
        }
    }
}
