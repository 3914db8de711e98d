using TopSolid.Kernel.Automating;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// A segment of an insert outline that draws itself in the open sketch, between vertices of its
    /// own or given ones.
    /// </summary>
    public interface ITopSolidSegment
    {
        ElementItemId StartVertex { get; set; }
        ElementItemId EndVertex { get; set; }
        ElementItemId ToSegment();
        ElementItemId ToSegment(ElementItemId start, ElementItemId end);
    }
}
