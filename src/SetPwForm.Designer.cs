namespace brilaRio
{
    partial class SetPwForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lab_Pw = new System.Windows.Forms.Label();
            this.txt_Pw = new System.Windows.Forms.TextBox();
            this.lab_CfmPw = new System.Windows.Forms.Label();
            this.txt_CfmPw = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Pw
            // 
            this.lab_Pw.Location = new System.Drawing.Point(12, 15);
            this.lab_Pw.Name = "lab_Pw";
            this.lab_Pw.Size = new System.Drawing.Size(120, 20);
            this.lab_Pw.TabIndex = 0;
            this.lab_Pw.Text = "Password";
            // 
            // txt_Pw
            // 
            this.txt_Pw.Location = new System.Drawing.Point(140, 15);
            this.txt_Pw.Name = "txt_Pw";
            this.txt_Pw.Size = new System.Drawing.Size(168, 20);
            this.txt_Pw.TabIndex = 1;
            this.txt_Pw.PasswordChar = '*';
            // 
            // lab_CfmPw
            // 
            this.lab_CfmPw.Location = new System.Drawing.Point(12, 45);
            this.lab_CfmPw.Name = "lab_CfmPw";
            this.lab_CfmPw.Size = new System.Drawing.Size(120, 20);
            this.lab_CfmPw.TabIndex = 2;
            this.lab_CfmPw.Text = "Confirm Password";
            // 
            // txt_CfmPw
            // 
            this.txt_CfmPw.Location = new System.Drawing.Point(140, 45);
            this.txt_CfmPw.Name = "txt_CfmPw";
            this.txt_CfmPw.Size = new System.Drawing.Size(168, 20);
            this.txt_CfmPw.TabIndex = 3;
            this.txt_CfmPw.PasswordChar = '*';
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(72, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(168, 80);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            // 
            // SetPwForm
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(320, 118);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_CfmPw);
            this.Controls.Add(this.lab_CfmPw);
            this.Controls.Add(this.txt_Pw);
            this.Controls.Add(this.lab_Pw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPwForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Supervisor Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lab_Pw;
        private System.Windows.Forms.TextBox txt_Pw;
        private System.Windows.Forms.Label lab_CfmPw;
        private System.Windows.Forms.TextBox txt_CfmPw;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
