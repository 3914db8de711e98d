namespace LanriNor.Models
{
    /// <summary>
    /// A user of the list of a role's members.
    /// </summary>
    public class UserToRoleItemModel : UserItemModel
    {
    }
}
