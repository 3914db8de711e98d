/*
 * Adds a user through IUserService while the form holds the AddUserModel that the service gives.
 * The constructor builds the controls, gets the model, registers the "already exists" message and
 * binds the controls. OK checks the name, checks whether the user exists and then calls AddUser.
 * Toggling the no-login box sends the model through the service's Refresh.
 */
using System;
using System.Windows.Forms;
using GalviDex.Base;
using LanriNor.Business.Interfaces;
using LanriNor.Models;

namespace GalviDex.Platform
{
    /// <summary>
    /// Adds a user with a password, or one who cannot log in with a password.
    /// </summary>
    public partial class frmAddUser : ZendaViaForm
    {
        protected readonly IUserService _userService;
        private AddUserModel _model;

        public frmAddUser(IUserService userService)
        {
            _userService = userService;

            // Controls first, then the model: DataBinding needs both, so it runs last.
            InitializeComponent();
            InitModel();

            WTLangHelper.AddMsg(MsgId.ExUserAlreadyExists, "There already exists a user stored as \"<1>\"");

            DataBinding();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no name, OK does nothing and the dialog stays open.
            if (String.IsNullOrEmpty(_model.Name))
                return;

            if (_userService.ExistUser(_model.Name))
            {
                // The name the user typed replaces the <1> placeholder.
                ShowErrorMessageBox(WTLangHelper.GetMsg(MsgId.ExUserAlreadyExists).Replace("<1>", _model.Name));
                return;
            }

            // AddUser gives the model back, its mismatch hint set, when the passwords differ.
            if (_userService.AddUser(_model) == null)
            {
                // The no-login choice goes to TempSettings only after a successful add.
                TempSettings.GetInstance().UserAddNoLogin = _model.IsNoLogin;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void chkNoLogin_CheckedChanged(object sender, EventArgs e)
        {
            _model.IsNoLogin = chkNoLogin.Checked;
            // Refresh takes the changed IsNoLogin and returns the model that _model holds from
            // here on.
            _model = _userService.Refresh(_model);
        }

        protected override void DataBinding()
        {
            // These three bindings only drive Enabled and Visible from the model's flags.
            txtNewPwd.DataBindings.Add(new Binding("Enabled", _model, "IsNewPasswordEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            txtRepeatPwd.DataBindings.Add(new Binding("Enabled", _model, "IsRepeatPasswordEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            lblPWDNoMatch.DataBindings.Add(new Binding("Visible", _model, "IsPasswordNoMatchVisible", false, DataSourceUpdateMode.OnPropertyChanged));
            // Pairs each model property with the control that edits it, for WTForms.BindControls.
            this.BindingFormats = new[]
            {
                new BindingFormat("Name", txtName),
                new BindingFormat("IsNoLogin", chkNoLogin),
                new BindingFormat("NewPassword", txtNewPwd),
                new BindingFormat("PasswordRepeat", txtRepeatPwd)
            };
            WTForms.BindControls(_model, BindingFormats);
        }

        protected override void InitModel()
        {
            _model = _userService.GetModel<AddUserModel>();
        }
    }
}
