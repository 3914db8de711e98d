using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A right that roles can hold; its Name is the name of a property of the role-rights model.
    /// </summary>
    [DBTable("AppRights", "AppRightId", KeyName = "AppRightId")]
    public class AppUserRight : WTEntity
    {
        public AppUserRight()
        {
        }

        public AppUserRight(WTDataProvider wtdp, int appRightId)
            : base(wtdp, appRightId)
        {
        }

        public int AppRightId
        {
            get { return NrAsInt; }
        }

        [DBFieldString]
        public string Name { get; set; }

        public static AppUserRight GetRightByName(WTDataProvider wtdp, string name)
        {
            return WTEntityList<AppUserRight>.GetItemBy(wtdp, "Name", name);
        }
    }

    /// <summary>
    /// The rights of a role (table AppUserRoleRights).
    /// </summary>
    public class AppUserRights : WTEntityList<AppUserRight>
    {
        public AppUserRights(WTDataProvider wtdp, int userRoleId)
            : base(wtdp, "AppUserRoleRights", "UserRoleId", userRoleId)
        {
        }
    }
}
