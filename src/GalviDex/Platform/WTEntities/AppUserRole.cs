using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A role; its users and rights are tied to it through link tables.
    /// </summary>
    [DBTable("AppUserRoles", "UserRoleId", KeyName = "UserRoleId")]
    public class AppUserRole : WTEntity
    {
        public AppUserRole()
        {
        }

        public AppUserRole(WTDataProvider wtdp, int userRoleId)
            : base(wtdp, userRoleId)
        {
        }

        public int UserRoleId
        {
            get { return NrAsInt; }
        }

        [DBFieldString]
        public string UserRole { get; set; }

        public static AppUserRole GetRoleByName(WTDataProvider wtdp, string name)
        {
            return WTEntityList<AppUserRole>.GetItemBy(wtdp, "UserRole", name);
        }
    }

    /// <summary>
    /// All roles.
    /// </summary>
    public class AppRoles : WTEntityList<AppUserRole>
    {
        public AppRoles(WTDataProvider wtdp)
            : base(wtdp)
        {
        }
    }

    /// <summary>
    /// The users of a role (table AppUserRoleLinks).
    /// </summary>
    public class AppUserRoleUsers : WTEntityList<AppUserRoleUser>
    {
        public AppUserRoleUsers(WTDataProvider wtdp, int userRoleId = 0)
            : base(wtdp, "AppUserRoleLinks", "UserRoleId", userRoleId)
        {
        }
    }

    /// <summary>
    /// The users not in a role.
    /// </summary>
    public class AppUserRoleNILUsers : WTEntityList<AppUT>
    {
        public AppUserRoleNILUsers(WTDataProvider wtdp)
            : base(wtdp, "AppUserRoleLinks", "UserRoleId", 0, true)
        {
        }
    }
}
