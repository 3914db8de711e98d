using System.Drawing;

namespace GalviDex.resdata
{
    /// <summary>
    /// The pictures that the library carries. The product's picture of expert 0 (WTE0) is not in
    /// this source: a blank picture of one pixel stands in its place.
    /// </summary>
    internal static class img
    {
        internal static Bitmap WTE0
        {
            get { return new Bitmap(1, 1); }
        }
    }
}
