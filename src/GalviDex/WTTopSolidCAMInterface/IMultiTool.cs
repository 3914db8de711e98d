using System.Collections.Generic;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// A tool exported as several sub-tools (e.g. the steps of a stepped drill), each with its own
    /// function and offsets.
    /// </summary>
    public interface IMultiTool
    {
        List<DataGenerator.TopSolidCAMTool> getTools();
    }
}
