/*
 * Plain data holder for one DXF layer's name, color number, flags and handle.
 */
using System;

namespace GalviDex.WTDXF2GEO {
    class DXFLayer {
        #region Properties
        public string Name { get; set; }
        public float ColorNumber { get; set; }
        public float Flags { get; set; }
        public string Handle { get; set; }
        #endregion

        #region Constructor
        public DXFLayer() {

        }
        #endregion
    }
}
