/*
 * Conversion failures share one base exception, so callers can catch a missing input file and
 * unusable geometry separately or together.
 */
using System;

namespace GalviDex.WTDXF2GEO {
    public class DXF2GEOException : Exception {
        public DXF2GEOException(string message) : base(message) { }
    }

    public class DXFNotFoundException : DXF2GEOException {
        public DXFNotFoundException(string message) : base(message) { }
    }

    public class GEOConversionException : DXF2GEOException {
        public GEOConversionException(string message) : base(message) { }
    }
}
