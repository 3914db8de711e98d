using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// A user of the program. PHash holds the hash of the password, made with the user's number,
    /// or the no-login hash of a user who cannot log in with a password.
    /// </summary>
    [DBTable("AppUsers", "AppUserId", KeyName = "AppUserId")]
    public class AppUser : WTEntity
    {
        private WTEntityList<AppUserRole> appUserRoles;

        public AppUser()
        {
        }

        public AppUser(WTDataProvider wtdp, int appUserId)
            : base(wtdp, appUserId)
        {
        }

        public int AppUserId
        {
            get { return NrAsInt; }
        }

        [DBFieldString]
        public string Name { get; set; }

        [DBFieldString(DefaultValue = null)]
        public string PHash { get; set; }

        /// <summary>
        /// Set for a user who works in maintenance mode; not stored.
        /// </summary>
        public bool Maintenance { get; set; }

        /// <summary>
        /// The name, marked "!" when the user cannot log in with a password (only with AD) and "*"
        /// when the password is empty.
        /// </summary>
        public string NameWithSign
        {
            get
            {
                if (PHash == CreateNoLoginHash())
                    return Name + " !";
                return string.IsNullOrEmpty(PHash) || PHash == CreatePasswordHash("") ? Name + " *" : Name;
            }
        }

        /// <summary>
        /// Users hold no BLOB columns, so loadBLOBs changes nothing; a missing user throws
        /// WTRecordNotFoundException.
        /// </summary>
        public override void FillData(bool loadBLOBs)
        {
            base.FillData(false);
        }

        private static string Hash(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        public string CreatePasswordHash(string password)
        {
            return Hash(AppUserId + "\n" + password);
        }

        public string CreateNoLoginHash()
        {
            return Hash(AppUserId.ToString());
        }

        /// <summary>
        /// The roles of the user, read once until FlushRolesAndRights.
        /// </summary>
        public IEnumerable<AppUserRole> AppUserRoles
        {
            get
            {
                if (appUserRoles == null)
                {
                    appUserRoles = new WTEntityList<AppUserRole>(WTDP, "AppUserRoleLinks", "AppUserId", AppUserId);
                    appUserRoles.Load();
                }
                return appUserRoles;
            }
        }

        public void FlushRolesAndRights()
        {
            appUserRoles = null;
        }

        public static AppUser GetUserByName(WTDataProvider wtdp, string name)
        {
            return WTEntityList<AppUser>.GetItemBy(wtdp, "Name", name);
        }
    }

    /// <summary>
    /// A user of a role's member list.
    /// </summary>
    public class AppUserRoleUser : AppUser
    {
    }

    /// <summary>
    /// A user of the list of users not in a role.
    /// </summary>
    public class AppUT : AppUser
    {
    }
}
