/*
 * Numbers the DXF views explicitly, so PartShape is 3 although it is declared first.
 */
namespace GalviDex.Base
{
    public enum DXFViewConfig
    {
        PartShape = 3,
        PicDetail = 0,
        PicDraft1 = 1,
        PicDraft2 = 2
    }
}
