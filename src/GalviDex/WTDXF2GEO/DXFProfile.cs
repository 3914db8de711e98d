using System;
using System.Collections.Generic;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTDXF2GEO {
    /// <summary>
    /// Entities joined end to start into one chain, in the order the chain runs.
    /// </summary>
    class DXFProfile {
        public List<DXFGeomertyEntitiy> Entities = new List<DXFGeomertyEntitiy>();

        /// <summary>
        /// The chain starts on the X axis (the tool axis).
        /// </summary>
        public bool StartsAtXAxis {
            get { return Entities.Count > 0 && Calculations.TolerantEquals(Entities[0].StartPoint.y, 0); }
        }

        /// <summary>
        /// The chain starts and ends on the X axis, so together with the axis it is closed.
        /// </summary>
        public bool ClosedWithXAxis {
            get { return StartsAtXAxis && Calculations.TolerantEquals(Entities[Entities.Count - 1].EndPoint.y, 0); }
        }
    }
}
