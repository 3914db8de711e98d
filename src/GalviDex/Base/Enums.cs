/*
 * Shared enumerations for argument flags, connection and data source kinds, entity states and file
 * formats.
 */
namespace GalviDex.Base
{
    using System;

    /// <summary>
    /// Flag values combine bitwise: MultipleUnique is 6, which is Multiple (4) plus Unique (2), and
    /// AtMostOnce, at 0, means no flag is set.
    /// </summary>
    [Flags]
    public enum ArgumentType
    {
        AtMostOnce = 0,
        LastOccurenceWins = 4,
        Multiple = 4,
        MultipleUnique = 6,
        Obsolete = 8,
        Required = 1,
        Unique = 2
    }

    public enum ConnectionTypes
    {
        MSJet,
        ODBC,
        OleDb,
        SQLClient,
        Oracle
    }

    public enum DataSourceTypes
    {
        Unknown,
        MSAccess,
        MSSQL
    }

    /// <summary>
    /// Each state is a distinct power of two, though the enum has no Flags attribute.
    /// </summary>
    public enum EntityState
    {
        Detached = 1,
        Unchanged = 2,
        Added = 4,
        Deleted = 8,
        Modified = 16
    }

    public enum FILE_FORMAT
    {
        Windows,
        Unix
    }
}
