using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GalviDex.ShapeLibrary
{
    /// <summary>
    /// Writes a GEO file: plain text, one entity per line in list order, fields separated by one
    /// space, numbers in invariant culture with at most six decimals (mm, degrees):
    ///   type iscut p1x p1y p2x p2y            (point, line, arc)
    ///   circle iscut p1x p1y p2x p2y midx midy rad sa ea
    /// ToolShapeParser(string) reads it back.
    /// </summary>
    public class GEOWriter
    {
        private readonly string path;

        public GEOWriter(string path)
        {
            this.path = path;
        }

        public void WriteToFile(List<GEOEntity> entities)
        {
            File.WriteAllLines(path, entities.Select(g =>
            {
                var numbers = new List<double> { g.p1x, g.p1y, g.p2x, g.p2y };
                if (g.type == GEOType.circle)
                    numbers.AddRange(new[] { g.midx, g.midy, g.rad, g.sa, g.ea });
                return g.type + " " + g.iscut + " " + string.Join(" ", numbers.Select(n => n.ToString("0.######", CultureInfo.InvariantCulture)));
            }));
        }
    }
}
