/*
 * A dialog that adds one role. The text box is bound to the model's Name, and OK adds the role
 * through the service only when the name is non-empty and not already present. It then returns
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using GalviDex.Base;
using LanriNor.Business.Interfaces;
using LanriNor.Models;
// ReSharper disable PossibleNullReferenceException

namespace GalviDex.Platform
{
    public partial class frmRolesAdd : ZendaViaForm
    {
        protected readonly IRoleService _roleService;
        private RolesAddModel _model;

        public frmRolesAdd(IRoleService roleService)
        {
            _roleService = roleService;
 
            // The controls must exist before DataBinding binds txtRoleName to the model.
            InitializeComponent();
            InitModel();

            WTLangHelper.AddMsg(MsgId.ExRoleAlreadyExists, "There already exists a User Role stored as \"<1>\"");

            DataBinding();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty name, OK does nothing and the dialog stays open.
            if (String.IsNullOrEmpty(_model.Name))
                return;

            if (!_roleService.ExistRole(_model.Name))
            {
                _roleService.AddRole(_model);
                // Setting DialogResult closes the modal dialog; frmRoles reloads its roles on this
                // result.
                this.DialogResult = DialogResult.OK;
            }
            else
                ShowErrorMessageBox(WTLangHelper.GetMsg(MsgId.ExRoleAlreadyExists).Replace("<1>", _model.Name));
        }

        protected override void DataBinding()
        {
            this.BindingFormats = new[] { new GalviDex.Base.BindingFormat("Name", new Control[] { txtRoleName }) };
            WTForms.BindControls(_model, BindingFormats);
        }

        protected override void InitModel()
        {
            _model = _roleService.GetModel<RolesAddModel>();
        }
    }
}
