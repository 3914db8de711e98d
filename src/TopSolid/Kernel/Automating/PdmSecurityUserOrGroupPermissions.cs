/*
 * Holds the permissions of either one user, named by login, or one user group, named by id, across
 * nine permission fields. Each constructor fills in one of the two identities, blanks the other,
 * and starts every permission at Unspecified; callers then set the public permission fields they
 * need. IsUserGroup tells the two kinds apart from the group id alone.
 */
namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct PdmSecurityUserOrGroupPermissions
    {
        /// <title>User Login</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserLogin;

        /// <title>User Group Id</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmObjectId UserGroupId;

        /// <title>Administrate Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission AdministratePermission;

        /// <title>Create Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission CreatePermission;

        /// <title>Read Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission ReadPermission;

        /// <title>Modify Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission ModifyPermission;

        /// <title>Modify References Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission ModifyReferencesPermission;

        /// <title>Export Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission ExportPermission;

        /// <title>Delete Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission DeletePermission;

        /// <title>Life Cycle State Change Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission LifeCycleStateChangePermission;

        /// <title>Publish To ERP Permission</title>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PdmSecurityPermission PublishToERPPermission;

        /// <summary>
        /// User form: the group id is set to PdmObjectId.Empty so that IsUserGroup returns false
        /// for this value.
        /// </summary>
        public PdmSecurityUserOrGroupPermissions(string inUserLogin)
        {
            UserLogin = inUserLogin;
            UserGroupId = PdmObjectId.Empty;
            // Every permission starts as Unspecified; these nine assignments must be kept in step
            // with those in the group constructor whenever a permission field is added.
            AdministratePermission = PdmSecurityPermission.Unspecified;
            CreatePermission = PdmSecurityPermission.Unspecified;
            ReadPermission = PdmSecurityPermission.Unspecified;
            ModifyPermission = PdmSecurityPermission.Unspecified;
            ModifyReferencesPermission = PdmSecurityPermission.Unspecified;
            ExportPermission = PdmSecurityPermission.Unspecified;
            DeletePermission = PdmSecurityPermission.Unspecified;
            LifeCycleStateChangePermission = PdmSecurityPermission.Unspecified;
            PublishToERPPermission = PdmSecurityPermission.Unspecified;
        }

        /// <summary>
        /// Group form: the login is set to an empty string rather than null, and the group id
        /// carries the identity.
        /// </summary>
        public PdmSecurityUserOrGroupPermissions(PdmObjectId inUserGroupId)
        {
            UserLogin = string.Empty;
            UserGroupId = inUserGroupId;
            AdministratePermission = PdmSecurityPermission.Unspecified;
            CreatePermission = PdmSecurityPermission.Unspecified;
            ReadPermission = PdmSecurityPermission.Unspecified;
            ModifyPermission = PdmSecurityPermission.Unspecified;
            ModifyReferencesPermission = PdmSecurityPermission.Unspecified;
            ExportPermission = PdmSecurityPermission.Unspecified;
            DeletePermission = PdmSecurityPermission.Unspecified;
            LifeCycleStateChangePermission = PdmSecurityPermission.Unspecified;
            PublishToERPPermission = PdmSecurityPermission.Unspecified;
        }

        /// <title>Is User Group</title>
        [System.ServiceModel.OperationContract]
        public bool IsUserGroup()
        {
            // Only the group id is tested and the login is ignored, so a value with both a login
            // and a non-empty group id counts as a group.
            return !UserGroupId.IsEmpty;
        }
    }
}
