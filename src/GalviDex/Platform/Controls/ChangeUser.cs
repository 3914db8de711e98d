/*
 * Edits a user account in a dialog built on the password-change dialog: a read-only user name box
 * and two check boxes are placed above the inherited password fields. InitModel fetches a
 * ChangeUserModel by user id, and DataBinding ties each control's value and Enabled state to that
 * model. Each check box change writes its flag into the model and replaces the model with the user
 * service's Refresh result. ChangeUserInternal sends the model to the service and returns its
 * PWDIssue result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using LanriNor.Shared.Enums;
using GalviDex.Base;

namespace GalviDex.Platform.Controls
{
    public class ChangeUser : ChangePassword
    {
        /// <summary>
        /// Model behind every control; InitModel must set it before either check box handler runs
        /// or DataBinding is called.
        /// </summary>
        private ChangeUserModel _model;
        private IContainer components;
        private TextBox txtUserName;
        private Label cmtUserName;
        private CheckBox chkChangePwd;
        private CheckBox chkNoLogin;

        public ChangeUser(IUserService userService, int appUserId) : base(userService, appUserId)
        {
            InitializeComponent();
        }


        private void chkChangePwd_CheckedChanged(object sender, EventArgs e)
        {
            // After the flag is stored, Refresh returns a model whose dependent flags, such as
            // IsEnterNewPassword, come from the service. The cast assumes the sender is a
            // CheckBox.
            _model.IsChangePassword = ((CheckBox)sender).Checked;
            _model = _userService.Refresh(_model);
        }

        private void chkNoLogin_CheckedChanged(object sender, EventArgs e)
        {
            _model.IsNoLogin = ((CheckBox)sender).Checked;
            _model = _userService.Refresh(_model);
        }

        protected override PWDIssue ChangeUserInternal()
        {
            return _userService.ChangeUser(_model);
        }

        protected override void InitModel(int appUserId)
        {
            // Loads the model for the given user id through the generic service call.
            _model = _userService.GetModel<ChangeUserModel>(appUserId);
        }

        protected override void DataBinding()
        {
            // Clearing first matters because WinForms throws ArgumentException when a second
            // binding targets the same property, so DataBinding can run more than once.
            txtNewPwd.DataBindings.Clear();
            txtNewPwd.DataBindings.Add(new Binding("Enabled", _model, "IsEnterNewPassword", false, DataSourceUpdateMode.OnPropertyChanged));

            txtRepeatPwd.DataBindings.Clear();
            txtRepeatPwd.DataBindings.Add(new Binding("Enabled", _model, "IsEnterPasswordRepeat", false, DataSourceUpdateMode.OnPropertyChanged));

            txtOldPwd.DataBindings.Clear();
            txtOldPwd.DataBindings.Add(new Binding("Enabled", _model, "IsEnterOldPassword", false, DataSourceUpdateMode.OnPropertyChanged));

            chkNoLogin.DataBindings.Clear();
            chkNoLogin.DataBindings.Add(new Binding("Enabled", _model, "IsNoLoginEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            chkChangePwd.DataBindings.Clear();
            chkChangePwd.DataBindings.Add(new Binding("Enabled", _model, "IsChangePasswordEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            // Pairs model property names with controls for the value bindings that
            // WTForms.BindControls applies to the model.
            BindingFormats =
                new BindingFormat[]
                    {
                        new BindingFormat("AppUserName", txtUserName),
                        new BindingFormat("NewPassword", txtNewPwd),
                        new BindingFormat("PasswordRepeat", txtRepeatPwd),
                        new BindingFormat("OldPassword", txtOldPwd),
                        new BindingFormat("IsNoLogin", chkNoLogin),
                        new BindingFormat("IsChangePassword", chkChangePwd)
                    };
            WTForms.BindControls(_model, BindingFormats);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves the inherited password controls lower to make room, then adds the four new
        /// controls. Each SetChildIndex(..., 0) brings a control to the front, so the last call
        /// leaves chkNoLogin frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUserName = new TextBox();
            this.cmtUserName = new Label();
            this.chkChangePwd = new CheckBox();
            this.chkNoLogin = new CheckBox();
            this.SuspendLayout();
            // 
            // txtRepeatPwd
            // 
            this.txtRepeatPwd.Location = new Point(137, 128);
            this.txtRepeatPwd.TabIndex = 11;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.Location = new Point(137, 108);
            this.txtNewPwd.TabIndex = 9;
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.Location = new Point(137, 82);
            this.txtOldPwd.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(187, 178);
            this.btnCancel.TabIndex = 14;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(106, 178);
            this.btnOk.TabIndex = 13;
            // 
            // cmtRepeatPwd
            // 
            this.cmtRepeatPwd.Location = new Point(4, 133);
            this.cmtRepeatPwd.Size = new Size(131, 13);
            this.cmtRepeatPwd.TabIndex = 10;
            // 
            // cmtNewPwd
            // 
            this.cmtNewPwd.Location = new Point(4, 111);
            this.cmtNewPwd.Size = new Size(131, 13);
            this.cmtNewPwd.TabIndex = 8;
            // 
            // cmtOldPwd
            // 
            this.cmtOldPwd.Location = new Point(4, 85);
            this.cmtOldPwd.Size = new Size(131, 13);
            this.cmtOldPwd.TabIndex = 6;
            // 
            // lblPWDNoMatch
            // 
            this.lblPWDNoMatch.Location = new Point(2, 156);
            this.lblPWDNoMatch.Size = new Size(260, 13);
            this.lblPWDNoMatch.TabIndex = 12;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(137, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new Size(125, 20);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.Text = "txtUserName";
            // 
            // cmtUserName
            // 
            this.cmtUserName.Location = new Point(4, 15);
            this.cmtUserName.Name = "cmtUserName";
            this.cmtUserName.Size = new Size(131, 13);
            this.cmtUserName.TabIndex = 0;
            this.cmtUserName.Tag = "/T";
            this.cmtUserName.Text = "cmtUserName";
            this.cmtUserName.TextAlign = ContentAlignment.TopRight;
            // 
            // chkChangePwd
            // 
            this.chkChangePwd.CheckAlign = ContentAlignment.MiddleRight;
            this.chkChangePwd.Location = new Point(2, 60);
            this.chkChangePwd.Name = "chkChangePwd";
            this.chkChangePwd.Size = new Size(151, 20);
            this.chkChangePwd.TabIndex = 5;
            this.chkChangePwd.Tag = "/T";
            this.chkChangePwd.Text = "chkChangePwd";
            this.chkChangePwd.TextAlign = ContentAlignment.MiddleRight;
            this.chkChangePwd.UseVisualStyleBackColor = true;
            this.chkChangePwd.CheckedChanged += new EventHandler(this.chkChangePwd_CheckedChanged);
            // 
            // chkNoLogin
            // 
            this.chkNoLogin.Location = new Point(5, 36);
            this.chkNoLogin.Name = "chkNoLogin";
            this.chkNoLogin.Size = new Size(257, 18);
            this.chkNoLogin.TabIndex = 4;
            this.chkNoLogin.Tag = "/T";
            this.chkNoLogin.Text = "chkNoLogin";
            this.chkNoLogin.UseVisualStyleBackColor = true;
            this.chkNoLogin.CheckedChanged += new EventHandler(this.chkNoLogin_CheckedChanged);
            // 
            // ChangeUser
            // 
            this.ClientSize = new Size(274, 213);
            this.Controls.Add(this.chkNoLogin);
            this.Controls.Add(this.chkChangePwd);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.cmtUserName);
            this.Name = "ChangeUser";
            this.Text = "ChangeUser";
            this.Controls.SetChildIndex(this.cmtOldPwd, 0);
            this.Controls.SetChildIndex(this.txtOldPwd, 0);
            this.Controls.SetChildIndex(this.lblPWDNoMatch, 0);
            this.Controls.SetChildIndex(this.txtNewPwd, 0);
            this.Controls.SetChildIndex(this.cmtRepeatPwd, 0);
            this.Controls.SetChildIndex(this.cmtNewPwd, 0);
            this.Controls.SetChildIndex(this.txtRepeatPwd, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.cmtUserName, 0);
            this.Controls.SetChildIndex(this.txtUserName, 0);
            this.Controls.SetChildIndex(this.chkChangePwd, 0);
            this.Controls.SetChildIndex(this.chkNoLogin, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
