namespace brilaRio
{
    partial class SetLang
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
            this.lab_Lang = new System.Windows.Forms.Label();
            this.cmbx_Lang = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Lang
            // 
            this.lab_Lang.Location = new System.Drawing.Point(12, 15);
            this.lab_Lang.Name = "lab_Lang";
            this.lab_Lang.Size = new System.Drawing.Size(120, 20);
            this.lab_Lang.TabIndex = 0;
            this.lab_Lang.Text = "Language";
            // 
            // cmbx_Lang
            // 
            this.cmbx_Lang.Location = new System.Drawing.Point(140, 15);
            this.cmbx_Lang.Name = "cmbx_Lang";
            this.cmbx_Lang.Size = new System.Drawing.Size(168, 20);
            this.cmbx_Lang.TabIndex = 1;
            this.cmbx_Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(72, 56);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(168, 56);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "Cancel";
            // 
            // SetLang
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(320, 94);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cmbx_Lang);
            this.Controls.Add(this.lab_Lang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetLang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Language";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lab_Lang;
        private System.Windows.Forms.ComboBox cmbx_Lang;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
