using System.Collections.Generic;

namespace GalviDex.Base
{
    /// <summary>
    /// The messages of the forms; "&lt;1&gt;" in a text stands for what the caller fills in.
    /// </summary>
    public enum MsgId
    {
        QReallyDeleteRole,
        QReallyDeleteUser,
        ExMustNotDeleteDefaultRole,
        ExMustNotDeleteUserAdmin,
        ExRoleAlreadyExists,
        ExUserAlreadyExists,
        ExWrongOldPassword
    }

    /// <summary>
    /// The text of each message: the forms register theirs with AddMsg; the others are given here.
    /// </summary>
    public static class WTLangHelper
    {
        private static readonly Dictionary<MsgId, string> messages = new Dictionary<MsgId, string>
        {
            { MsgId.QReallyDeleteUser, "Do you really want to delete the user \"<1>\"?" },
            { MsgId.ExMustNotDeleteDefaultRole, "The role \"<1>\" must not be deleted." },
            { MsgId.ExMustNotDeleteUserAdmin, "The user \"<1>\" must not be deleted." }
        };

        public static void AddMsg(MsgId id, string text)
        {
            messages[id] = text;
        }

        public static string GetMsg(MsgId id)
        {
            return messages[id];
        }
    }
}
