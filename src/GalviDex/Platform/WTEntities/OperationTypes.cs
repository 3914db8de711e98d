using System;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Kinds of machining a tool or part supports; 0 = undefined.
    /// </summary>
    [Flags]
    public enum OperationTypes
    {
        Planen = 1,
        Milling = 2,
        Drilling = 4,
        Reaming = 8,
        Drillout = 16,
        Screw = 32,
        Lathe = 64
    }
}
