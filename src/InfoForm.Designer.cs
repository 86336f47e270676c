namespace brilaRio
{
    partial class InfoForm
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
            this.lab_Name = new System.Windows.Forms.Label();
            this.lab_Ver = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Name
            // 
            this.lab_Name.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Name.Location = new System.Drawing.Point(12, 12);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(256, 24);
            this.lab_Name.TabIndex = 0;
            this.lab_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_Ver
            // 
            this.lab_Ver.Location = new System.Drawing.Point(12, 40);
            this.lab_Ver.Name = "lab_Ver";
            this.lab_Ver.Size = new System.Drawing.Size(256, 20);
            this.lab_Ver.TabIndex = 1;
            this.lab_Ver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(100, 70);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 26);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            // 
            // InfoForm
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(280, 108);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_Ver);
            this.Controls.Add(this.lab_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.Label lab_Ver;
        private System.Windows.Forms.Button btn_OK;
    }
}
