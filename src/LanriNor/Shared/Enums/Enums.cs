/*
 * Result codes; in each enum None is 0, the value an uninitialized field holds.
 */
namespace LanriNor.Shared.Enums
{
    public enum PWDIssue
    {
        None = 0,
        NewPwd = 1,
        OldPwd = 2
    }

    public enum ResultEnum
    {
        None = 0,
        OK = 1,
        Abort = 2
    }
}
