namespace GalviDex.Platform
{
    partial class frmAddUser
    {
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.chkNoLogin = new System.Windows.Forms.CheckBox();
            this.lblNewPwd = new System.Windows.Forms.Label();
            this.txtNewPwd = new System.Windows.Forms.TextBox();
            this.lblRepeatPwd = new System.Windows.Forms.Label();
            this.txtRepeatPwd = new System.Windows.Forms.TextBox();
            this.lblPWDNoMatch = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName, txtName
            // 
            this.lblName.Location = new System.Drawing.Point(4, 15);
            this.lblName.Size = new System.Drawing.Size(131, 13);
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.txtName.Location = new System.Drawing.Point(137, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(125, 20);
            this.txtName.TabIndex = 1;
            // 
            // chkNoLogin
            // 
            this.chkNoLogin.Location = new System.Drawing.Point(5, 36);
            this.chkNoLogin.Name = "chkNoLogin";
            this.chkNoLogin.Size = new System.Drawing.Size(257, 18);
            this.chkNoLogin.TabIndex = 2;
            this.chkNoLogin.Text = "No login with a password (only AD)";
            this.chkNoLogin.CheckedChanged += new System.EventHandler(this.chkNoLogin_CheckedChanged);
            // 
            // lblNewPwd, txtNewPwd, lblRepeatPwd, txtRepeatPwd
            // 
            this.lblNewPwd.Location = new System.Drawing.Point(4, 63);
            this.lblNewPwd.Size = new System.Drawing.Size(131, 13);
            this.lblNewPwd.Text = "Password";
            this.lblNewPwd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.txtNewPwd.Location = new System.Drawing.Point(137, 60);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new System.Drawing.Size(125, 20);
            this.txtNewPwd.TabIndex = 3;
            this.txtNewPwd.UseSystemPasswordChar = true;
            this.lblRepeatPwd.Location = new System.Drawing.Point(4, 89);
            this.lblRepeatPwd.Size = new System.Drawing.Size(131, 13);
            this.lblRepeatPwd.Text = "Repeat password";
            this.lblRepeatPwd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.txtRepeatPwd.Location = new System.Drawing.Point(137, 86);
            this.txtRepeatPwd.Name = "txtRepeatPwd";
            this.txtRepeatPwd.Size = new System.Drawing.Size(125, 20);
            this.txtRepeatPwd.TabIndex = 4;
            this.txtRepeatPwd.UseSystemPasswordChar = true;
            // 
            // lblPWDNoMatch
            // 
            this.lblPWDNoMatch.ForeColor = System.Drawing.Color.Red;
            this.lblPWDNoMatch.Location = new System.Drawing.Point(2, 112);
            this.lblPWDNoMatch.Name = "lblPWDNoMatch";
            this.lblPWDNoMatch.Size = new System.Drawing.Size(260, 13);
            this.lblPWDNoMatch.Text = "The passwords do not match.";
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.Location = new System.Drawing.Point(106, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(187, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmAddUser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(274, 169);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.chkNoLogin, this.lblNewPwd,
                this.txtNewPwd, this.lblRepeatPwd, this.txtRepeatPwd, this.lblPWDNoMatch, this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAddUser";
            this.Text = "New user";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox chkNoLogin;
        private System.Windows.Forms.Label lblNewPwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.Label lblRepeatPwd;
        private System.Windows.Forms.TextBox txtRepeatPwd;
        private System.Windows.Forms.Label lblPWDNoMatch;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
