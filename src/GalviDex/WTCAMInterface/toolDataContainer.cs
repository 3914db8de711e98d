using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GalviDex.Base;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// A tool assembly as the CAM interface exports it: the row of table Tools with the tool's style
    /// for this CAM system (table CAMStyles), and its parts (table ToolParts) in Pos order, among
    /// them the cutting, the name-giving and the holder part.
    /// </summary>
    public class toolDataContainer
    {
        public int Nr;
        public string ID, Descript, Design, Machine, StyleId;
        public int Sense, Teeth;
        public bool Coolent, UserModel;
        public double DMC, CLength, CArc, La, Da, CRadius, v2, p, Dp, Length, SumArcInfluence, ToolShiftX, ToolShiftY, ToolShiftZ;
        public Part PartNG, PartCut, PartHold;
        public LinkedList<Part> Parts = new LinkedList<Part>();

        /// <summary>
        /// The cutting part is the part marked Cutter, the name-giving part the one marked
        /// NameGiving (else the cutting part), the holder part the last one.
        /// </summary>
        public toolDataContainer(WTDataProvider wtdp, int nr, int camId)
        {
            using (WTDataSet tool = wtdp.OpenDataset("SELECT Tools.*, CAMStyles.StyleId FROM Tools LEFT JOIN CAMStyles ON CAMStyles.ToolNr = Tools.Nr AND CAMStyles.CAMID = @CAMID WHERE Tools.Nr = @Nr",
                new[] { "CAMID", "Nr" }, new object[] { camId, nr }))
            {
                DataRow row = tool.GetRows().FirstOrDefault();
                if (row == null)
                    throw new WTException("Tool assembly " + nr + " does not exist.");
                Fill(this, row);
            }
            using (WTDataSet parts = wtdp.OpenDataset("SELECT Parts.*, ToolParts.Pos, ToolParts.AdjZVal FROM ToolParts INNER JOIN Parts ON Parts.ID = ToolParts.PartID WHERE ToolParts.ToolNr = @ToolNr ORDER BY ToolParts.Pos",
                new[] { "ToolNr" }, new object[] { nr }))
                foreach (DataRow row in parts.GetRows())
                {
                    Part part = new Part();
                    Fill(part, row);
                    Fill(part.ToolPart, row);
                    Parts.AddLast(part);
                    if (WTDataProvider.GetFieldValue<bool>(row, "Cutter") && PartCut == null)
                        PartCut = part;
                    if (WTDataProvider.GetFieldValue<bool>(row, "NameGiving") && PartNG == null)
                        PartNG = part;
                }
            PartNG = PartNG ?? PartCut;
            PartHold = Parts.Last?.Value;
        }

        /// <summary>
        /// Sets each field of the record that the row has a column for; NULL leaves the field as it
        /// is. FLOAT columns keep their short decimal form (0.1f gives 0.1).
        /// </summary>
        private static void Fill(object record, DataRow row)
        {
            foreach (FieldInfo field in record.GetType().GetFields())
                if (row.Table.Columns.Contains(field.Name) && !(row[field.Name] is DBNull))
                {
                    object value = row[field.Name] is float number ? (decimal)number : row[field.Name];
                    field.SetValue(record, Convert.ChangeType(value, Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType, CultureInfo.InvariantCulture));
                }
        }
    }

    /// <summary>
    /// A part of a tool assembly, a row of table Parts, as the CAM interface reads it.
    /// </summary>
    public class Part
    {
        public double NeckDia, DMConflict, DMC, CFreeArc, UseLength, ZConflict, ZInfluence, DMMin, ZNose, CArc, CMainArc, DMNose, CWidth, CRadius, CLength, Length, XInfluence, ArcInfluence, MatchSize1;
        public short MaskNr;
        public int MasksSubNr, Sense, UNr;
        public string Descript, Keyword, ISONorm;
        public ToolPart ToolPart = new ToolPart();
    }

    /// <summary>
    /// The part's place in the tool assembly (its row of table ToolParts).
    /// </summary>
    public class ToolPart
    {
        public double? AdjZVal;
        public int Pos;
    }
}
