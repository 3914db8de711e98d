/*
 * Changes a user's password after checking the old password, when asked to, and checking that the
 * repeated new password matches.
 */
using LanriNor.Shared.Enums;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Business.BusinessService
{
    public class UserService : BaseBusinessService
    {
        public PWDIssue ChangePassword(AppUser appUser,
                                string oldPassword,
                                string newPassword,
                                string passwordRepeat,
                                bool isEnterOldPassword)
        {
            // The old password is checked first, so when both checks fail the result is OldPwd.
            // Passing false for isEnterOldPassword skips this check.
            if (isEnterOldPassword && appUser.CreatePasswordHash(oldPassword) != appUser.PHash)
            {
                return PWDIssue.OldPwd;
            }

            if (newPassword != passwordRepeat)
            {
                return PWDIssue.NewPwd;
            }

            // Only the stored hash on appUser is replaced here.
            appUser.PHash = appUser.CreatePasswordHash(newPassword);

            return PWDIssue.None;
        }
    }
}
