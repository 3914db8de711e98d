/*
 * Lets the logged-in user set a new password through a ChangePasswordModel supplied by
 * IUserService. The constructor registers the wrong-old-password message and gets the model
 * through InitModel. OnLoad then binds the text boxes, and the old-password box's Enabled state,
 * to that model, so typing updates it at once. OK hands the model to ChangeUserInternal and acts
 * on the PWDIssue it returns, and Cancel closes the dialog through the form's CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalviDex.Base;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
using LanriNor.Shared.Enums;

namespace GalviDex.Platform.Controls
{
    /// <summary>
    /// Changes the logged-in user's password: the old one (when the model asks for it), the new one
    /// and its repeat. Derived dialogs give their own model through InitModel and ChangeUserInternal.
    /// </summary>
    public class ChangePassword : ZendaViaForm
    {
        protected readonly IUserService _userService;
        private ChangePasswordModel _model;
        protected TextBox txtOldPwd;
        protected TextBox txtNewPwd;
        protected TextBox txtRepeatPwd;
        protected Button btnOk;
        protected Button btnCancel;
        protected Label cmtOldPwd;
        protected Label cmtNewPwd;
        protected Label cmtRepeatPwd;
        protected Label lblPWDNoMatch;

        public ChangePassword(IUserService userService, int appUserId)
        {
            _userService = userService;
            InitializeComponent();
            WTLangHelper.AddMsg(MsgId.ExWrongOldPassword, "The old password is wrong.");
            // InitModel is virtual and is called from this constructor, so an override runs before
            // a derived constructor's body and must not rely on fields that body sets.
            InitModel(appUserId);
        }

        /// <summary>
        /// Binds and scales to the font on load, not in the constructor: a derived dialog makes and
        /// places its own controls after it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            DataBinding();
            base.OnLoad(e);
        }

        protected virtual void InitModel(int appUserId)
        {
            _model = _userService.GetModel<ChangePasswordModel>();
        }

        protected override void DataBinding()
        {
            // DataBinding runs on each load, and without this clear a second Enabled binding added
            // to the same control would throw.
            txtOldPwd.DataBindings.Clear();
            txtOldPwd.DataBindings.Add(new Binding("Enabled", _model, "IsEnterOldPassword", false, DataSourceUpdateMode.OnPropertyChanged));
            BindingFormats = new[]
            {
                new BindingFormat("OldPassword", txtOldPwd),
                new BindingFormat("NewPassword", txtNewPwd),
                new BindingFormat("PasswordRepeat", txtRepeatPwd)
            };
            // BindControls itself removes the earlier Text bindings of these boxes.
            WTForms.BindControls(_model, BindingFormats);
        }

        protected virtual PWDIssue ChangeUserInternal()
        {
            return _userService.ChangePassword(_model);
        }

        /// <summary>
        /// Closes with OK once the change is saved; a wrong repeat shows the hint, a wrong old
        /// password a message.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            PWDIssue issue = ChangeUserInternal();
            // Hides the mismatch hint again on any result but NewPwd. None closes the dialog with
            // OK, and any other result leaves it open.
            lblPWDNoMatch.Visible = issue == PWDIssue.NewPwd;
            if (issue == PWDIssue.OldPwd)
                ShowErrorMessageBox(WTLangHelper.GetMsg(MsgId.ExWrongOldPassword));
            else if (issue == PWDIssue.None)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cmtOldPwd = new Label();
            this.txtOldPwd = new TextBox();
            this.cmtNewPwd = new Label();
            this.txtNewPwd = new TextBox();
            this.cmtRepeatPwd = new Label();
            this.txtRepeatPwd = new TextBox();
            this.lblPWDNoMatch = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // cmtOldPwd, cmtNewPwd, cmtRepeatPwd
            // 
            this.cmtOldPwd.Location = new Point(4, 15);
            this.cmtOldPwd.Size = new Size(131, 13);
            this.cmtOldPwd.Text = "Old password";
            this.cmtOldPwd.TextAlign = ContentAlignment.TopRight;
            this.cmtNewPwd.Location = new Point(4, 41);
            this.cmtNewPwd.Size = new Size(131, 13);
            this.cmtNewPwd.Text = "New password";
            this.cmtNewPwd.TextAlign = ContentAlignment.TopRight;
            this.cmtRepeatPwd.Location = new Point(4, 67);
            this.cmtRepeatPwd.Size = new Size(131, 13);
            this.cmtRepeatPwd.Text = "Repeat password";
            this.cmtRepeatPwd.TextAlign = ContentAlignment.TopRight;
            // 
            // txtOldPwd, txtNewPwd, txtRepeatPwd
            // 
            this.txtOldPwd.Location = new Point(137, 12);
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.Size = new Size(125, 20);
            this.txtOldPwd.UseSystemPasswordChar = true;
            this.txtNewPwd.Location = new Point(137, 38);
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.Size = new Size(125, 20);
            this.txtNewPwd.UseSystemPasswordChar = true;
            this.txtRepeatPwd.Location = new Point(137, 64);
            this.txtRepeatPwd.Name = "txtRepeatPwd";
            this.txtRepeatPwd.Size = new Size(125, 20);
            this.txtRepeatPwd.UseSystemPasswordChar = true;
            // 
            // lblPWDNoMatch
            // 
            this.lblPWDNoMatch.ForeColor = Color.Red;
            this.lblPWDNoMatch.Location = new Point(2, 90);
            this.lblPWDNoMatch.Size = new Size(260, 13);
            this.lblPWDNoMatch.Text = "The new passwords do not match.";
            this.lblPWDNoMatch.Visible = false;
            // 
            // btnOk, btnCancel
            // 
            this.btnOk.Location = new Point(106, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(187, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(274, 147);
            this.Controls.AddRange(new Control[] { this.cmtOldPwd, this.txtOldPwd, this.cmtNewPwd, this.txtNewPwd,
                this.cmtRepeatPwd, this.txtRepeatPwd, this.lblPWDNoMatch, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ChangePassword";
            this.Text = "Change password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
