/*
 * Holds the cutting geometry of a tool or part. PartCutter keeps the part's number, and
 * FillFromPart copies the five values from a Part.
 */
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The cutting geometry of a tool or part.
    /// </summary>
    public class Cutter
    {
        public float DMC { get; set; }
        public float CLength { get; set; }
        public float CRadius { get; set; }
        public float CWidth { get; set; }
        public short Teeth { get; set; }
    }

    public class PartCutter : Cutter
    {
        /// <summary>
        /// wtdp is not kept, and the values stay zero until FillFromPart is called.
        /// </summary>
        public PartCutter(WTDataProvider wtdp, int partID)
        {
            PartID = partID;
        }

        public int PartID { get; private set; }

        public void FillFromPart(Part part)
        {
            DMC = part.DMC;
            CLength = part.CLength;
            CRadius = part.CRadius;
            CWidth = part.CWidth;
            Teeth = part.Teeth;
        }
    }
}
