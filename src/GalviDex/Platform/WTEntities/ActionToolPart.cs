using System;
using GalviDex.Base;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// Represents tool data and tool sitedata customized for action (e.g. tool ordering action).
    /// </summary>
    public class ActionToolPart : ActionPart
    {
        public ActionToolPart(WTDataProvider wtdp, int siteNr = 0, int partID = 0)
            : base(wtdp, siteNr, partID)
        {
        }

        public short Nbr
        {
            get
            {
                // Queried on every read; Convert.ToInt16 turns a missing row (null) into 0.
                string strQuery = "SELECT Nbr FROM ToolParts WHERE PartID=@PartID;";
                object result = WTDP.ExecuteScalar(strQuery, new[] { "@PartID" }, new object[] { PartID });
                return Convert.ToInt16(result);
            }
        }
    }
}
