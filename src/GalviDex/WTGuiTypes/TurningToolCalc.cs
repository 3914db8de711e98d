using System;

namespace GalviDex.WTGuiTypes
{
    /// <summary>
    /// Turning tool values derived from the cutting part's data.
    /// </summary>
    public static class TurningToolCalc
    {
        /// <summary>
        /// The ISO shape letter of an insert from its nose angle (CArc; 0 for a round insert), as
        /// the turning export chooses the insert outline: a positive tangential angle (CWidth) makes
        /// a 55 or 90 degree insert a parallelogram or rectangle, sub-masks 111 to 113 an 80
        /// degree insert a trigon. An unknown angle gives "".
        /// </summary>
        public static string InsertType(double CArc, double CWidth, int MasksSubNr)
        {
            switch (Convert.ToInt16(CArc))
            {
                case 0: return "R";
                case 35: return "V";
                case 55: return CWidth > 0 ? "K" : "D";
                case 60: return "T";
                case 75: return "E";
                case 80: return MasksSubNr >= 111 && MasksSubNr <= 113 ? "W" : "C";
                case 82: return "B";
                case 85: return "A";
                case 86: return "M";
                case 90: return CWidth > 0 ? "L" : "S";
                case 108: return "P";
                case 120: return "H";
                case 135: return "O";
                default: return "";
            }
        }
    }
}
