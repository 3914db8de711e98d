namespace GalviDex.Platform
{
    partial class frmRoles
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRUChange = new System.Windows.Forms.Button();
            this.cmtNameWithStar = new System.Windows.Forms.Label();
            this.btnUChange = new System.Windows.Forms.Button();
            this.lblAvailUsers = new System.Windows.Forms.Label();
            this.lblAssignedUsers = new System.Windows.Forms.Label();
            this.btnUDelete = new System.Windows.Forms.Button();
            this.btnUNew = new System.Windows.Forms.Button();
            this.lstUsers = new GalviDex.Base.UI.Controls.WTListBox();
            this.lstUsersToRole = new GalviDex.Base.UI.Controls.WTListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblAvailRoles = new System.Windows.Forms.Label();
            this.lstRoles = new GalviDex.Base.UI.Controls.WTListBox();
            this.SuspendLayout();
            // 
            // btnRUChange
            // 
            this.btnRUChange.Location = new System.Drawing.Point(347, 243);
            this.btnRUChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnRUChange.Name = "btnRUChange";
            this.btnRUChange.Size = new System.Drawing.Size(75, 23);
            this.btnRUChange.TabIndex = 7;
            this.btnRUChange.Tag = "/T";
            this.btnRUChange.Text = "Change...";
            this.btnRUChange.UseVisualStyleBackColor = true;
            this.btnRUChange.Click += new System.EventHandler(this.btnRUChange_Click);
            // 
            // cmtNameWithStar
            // 
            this.cmtNameWithStar.AutoSize = true;
            this.cmtNameWithStar.Location = new System.Drawing.Point(458, 266);
            this.cmtNameWithStar.Name = "cmtNameWithStar";
            this.cmtNameWithStar.Size = new System.Drawing.Size(149, 26);
            this.cmtNameWithStar.TabIndex = 14;
            this.cmtNameWithStar.Tag = "/T";
            this.cmtNameWithStar.Text = "* = No password assigned\r\n! = Login only allowed with AD";
            // 
            // btnUChange
            // 
            this.btnUChange.Location = new System.Drawing.Point(529, 243);
            this.btnUChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnUChange.Name = "btnUChange";
            this.btnUChange.Size = new System.Drawing.Size(75, 23);
            this.btnUChange.TabIndex = 12;
            this.btnUChange.Tag = "/T";
            this.btnUChange.Text = "btnUChange";
            this.btnUChange.UseVisualStyleBackColor = true;
            this.btnUChange.Click += new System.EventHandler(this.btnUChange_Click);
            // 
            // lblAvailUsers
            // 
            this.lblAvailUsers.AutoSize = true;
            this.lblAvailUsers.Location = new System.Drawing.Point(451, 23);
            this.lblAvailUsers.Name = "lblAvailUsers";
            this.lblAvailUsers.Size = new System.Drawing.Size(80, 13);
            this.lblAvailUsers.TabIndex = 8;
            this.lblAvailUsers.Tag = "/T";
            this.lblAvailUsers.Text = "Available Users";
            // 
            // lblAssignedUsers
            // 
            this.lblAssignedUsers.AutoSize = true;
            this.lblAssignedUsers.Location = new System.Drawing.Point(195, 23);
            this.lblAssignedUsers.Name = "lblAssignedUsers";
            this.lblAssignedUsers.Size = new System.Drawing.Size(80, 13);
            this.lblAssignedUsers.TabIndex = 4;
            this.lblAssignedUsers.Tag = "/T";
            this.lblAssignedUsers.Text = "Assigned Users";
            // 
            // btnUDelete
            // 
            this.btnUDelete.Location = new System.Drawing.Point(604, 243);
            this.btnUDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnUDelete.Name = "btnUDelete";
            this.btnUDelete.Size = new System.Drawing.Size(75, 23);
            this.btnUDelete.TabIndex = 13;
            this.btnUDelete.Tag = "/T";
            this.btnUDelete.Text = "btnUDelete";
            this.btnUDelete.UseVisualStyleBackColor = true;
            this.btnUDelete.Click += new System.EventHandler(this.btnUDelete_Click);
            // 
            // btnUNew
            // 
            this.btnUNew.Location = new System.Drawing.Point(454, 243);
            this.btnUNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnUNew.Name = "btnUNew";
            this.btnUNew.Size = new System.Drawing.Size(75, 23);
            this.btnUNew.TabIndex = 11;
            this.btnUNew.Tag = "/T";
            this.btnUNew.Text = "btnUNew";
            this.btnUNew.UseVisualStyleBackColor = true;
            this.btnUNew.Click += new System.EventHandler(this.btnUNew_Click);
            // 
            // lstUsers
            // 
            this.lstUsers.FormattingEnabled = true;
            this.lstUsers.IntegralHeight = false;
            this.lstUsers.Location = new System.Drawing.Point(455, 39);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(224, 201);
            this.lstUsers.TabIndex = 9;
            this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
            this.lstUsers.DoubleClick += new System.EventHandler(this.AddUserToRole);
            // 
            // lstUsersToRole
            // 
            this.lstUsersToRole.FormattingEnabled = true;
            this.lstUsersToRole.IntegralHeight = false;
            this.lstUsersToRole.Location = new System.Drawing.Point(198, 39);
            this.lstUsersToRole.Name = "lstUsersToRole";
            this.lstUsersToRole.Size = new System.Drawing.Size(224, 201);
            this.lstUsersToRole.TabIndex = 5;
            this.lstUsersToRole.SelectedValueChanged += new System.EventHandler(this.lstUsersToRole_SelectedValueChanged);
            this.lstUsersToRole.DoubleClick += new System.EventHandler(this.RemoveUserFromRole);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(426, 127);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(25, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Tag = "";
            this.btnRemove.Text = "->";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.RemoveUserFromRole);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(426, 98);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(25, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Tag = "";
            this.btnAdd.Text = "<-";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.AddUserToRole);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(604, 294);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 15;
            this.btnClose.Tag = "/T";
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(117, 243);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "/T";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 243);
            this.btnNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "/T";
            this.btnNew.Text = "New...";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblAvailRoles
            // 
            this.lblAvailRoles.AutoSize = true;
            this.lblAvailRoles.Location = new System.Drawing.Point(9, 23);
            this.lblAvailRoles.Name = "lblAvailRoles";
            this.lblAvailRoles.Size = new System.Drawing.Size(80, 13);
            this.lblAvailRoles.TabIndex = 0;
            this.lblAvailRoles.Tag = "/T";
            this.lblAvailRoles.Text = "Available Roles";
            // 
            // lstRoles
            // 
            this.lstRoles.FormattingEnabled = true;
            this.lstRoles.IntegralHeight = false;
            this.lstRoles.Location = new System.Drawing.Point(12, 39);
            this.lstRoles.Name = "lstRoles";
            this.lstRoles.Size = new System.Drawing.Size(180, 201);
            this.lstRoles.TabIndex = 1;
            this.lstRoles.SelectedIndexChanged += new System.EventHandler(this.lstRoles_SelectedIndexChanged);
            // 
            // frmRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 326);
            this.Controls.Add(this.btnRUChange);
            this.Controls.Add(this.cmtNameWithStar);
            this.Controls.Add(this.btnUChange);
            this.Controls.Add(this.lblAvailUsers);
            this.Controls.Add(this.lblAssignedUsers);
            this.Controls.Add(this.btnUDelete);
            this.Controls.Add(this.btnUNew);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(this.lstUsersToRole);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblAvailRoles);
            this.Controls.Add(this.lstRoles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(452, 301);
            this.Name = "frmRoles";
            this.Tag = "/T";
            this.Text = "User Roles";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAvailRoles;
        private GalviDex.Base.UI.Controls.WTListBox lstRoles;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private GalviDex.Base.UI.Controls.WTListBox lstUsersToRole;
        private GalviDex.Base.UI.Controls.WTListBox lstUsers;
        private System.Windows.Forms.Button btnUDelete;
        private System.Windows.Forms.Button btnUNew;
        private System.Windows.Forms.Label lblAssignedUsers;
        private System.Windows.Forms.Label lblAvailUsers;
        private System.Windows.Forms.Button btnUChange;
        private System.Windows.Forms.Label cmtNameWithStar;
        private System.Windows.Forms.Button btnRUChange;
    }
}
