/*
 * Stores an RGB colour as three bytes plus a flag that tells a set colour apart from no colour.
 * Only the three-byte constructor raises the flag, so default(Color) and Empty are both empty. The
 * operators, both Equals overloads and the hash test the flag before the channels, and ToString
 * writes the channels as comma-separated decimals.
 */
using System;

namespace TopSolid.Kernel.Automating
{
    [System.Runtime.Serialization.DataContractAttribute()]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public struct Color : IEquatable<Color>
    {
        /// <summary>
        /// Inverted so that a zero-initialised struct, which has false here, counts as empty;
        /// because the flag is serialised, the empty state survives a round trip.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        bool isNotEmpty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        byte r;

        [System.Runtime.Serialization.DataMemberAttribute()]
        byte g;

        [System.Runtime.Serialization.DataMemberAttribute()]
        byte b;

        /// <summary>
        /// Any byte triple is accepted; 0,0,0 gives Black, which is set and so differs from Empty.
        /// </summary>
        public Color(byte inR, byte inG, byte inB)
        {
            isNotEmpty = true;
            r = inR;
            g = inG;
            b = inB;
        }

        /// <summary>
        /// Two empty colours are equal and an empty one never equals a set one; channels are
        /// compared only when both are set, so Black == Empty is false.
        /// </summary>
        public static bool operator ==(Color inC1, Color inC2)
        {
            if (inC1.IsEmpty != inC2.IsEmpty)
                return false;
            if (inC1.IsEmpty)
                return true;
            return inC1.r == inC2.r && inC1.g == inC2.g && inC1.b == inC2.b;
        }

        /// <summary>
        /// The exact negation of ==; a change to one operator needs the same change in the other.
        /// </summary>
        public static bool operator !=(Color inC1, Color inC2)
        {
            if (inC1.IsEmpty != inC2.IsEmpty)
                return true;
            if (inC1.IsEmpty)
                return false;
            return inC1.r != inC2.r || inC1.g != inC2.g || inC1.b != inC2.b;
        }

        /// <title>Is Empty</title>
        public bool IsEmpty
        {
            get { return !isNotEmpty; }
        }

        /// <title>Red</title>
        public byte R
        {
            get { return r; }
        }

        /// <title>Green</title>
        public byte G
        {
            get { return g; }
        }

        /// <title>Blue</title>
        public byte B
        {
            get { return b; }
        }

        public static readonly Color Empty = new Color();

        /// <title>White</title>
        public static readonly Color White = new Color(255, 255, 255);

        /// <title>Gray</title>
        public static readonly Color Gray = new Color(128, 128, 128);

        /// <title>Black</title>
        public static readonly Color Black = new Color(0, 0, 0);

        /// <title>Pink</title>
        public static readonly Color Pink = new Color(255, 128, 128);

        /// <title>Red</title>
        public static readonly Color Red = new Color(255, 0, 0);

        /// <title>Orange</title>
        public static readonly Color Orange = new Color(255, 128, 0);

        /// <title>Yellow</title>
        public static readonly Color Yellow = new Color(255, 255, 0);

        /// <title>Green</title>
        public static readonly Color Green = new Color(0, 255, 0);

        /// <title>Cyan</title>
        public static readonly Color Cyan = new Color(0, 255, 255);

        /// <title>Blue</title>
        public static readonly Color Blue = new Color(0, 0, 255);

        /// <title>Violet</title>
        public static readonly Color Violet = new Color(255, 128, 255);

        /// <title>Magenta</title>
        public static readonly Color Magenta = new Color(255, 0, 255);

        /// <title>Light Yellow</title>
        public static readonly Color LightYellow = new Color(255, 255, 128);

        /// <title>Light Green</title>
        public static readonly Color LightGreen = new Color(128, 255, 128);

        /// <title>Light Blue</title>
        public static readonly Color LightBlue = new Color(128, 128, 255);

        /// <title>Light Gray</title>
        public static readonly Color LightGray = new Color(192, 192, 192);

        /// <title>Dark Green</title>
        public static readonly Color DarkGreen = new Color(0, 128, 0);

        /// <title>Dark Cyan</title>
        public static readonly Color DarkCyan = new Color(0, 128, 128);

        /// <title>Dark Blue</title>
        public static readonly Color DarkBlue = new Color(0, 0, 128);

        /// <title>Dark Gray</title>
        public static readonly Color DarkGray = new Color(96, 96, 96);

        /// <summary>
        /// Null or any non-Color object gives false before the unbox.
        /// </summary>
        public override bool Equals(object inObj)
        {
            return inObj is Color && this == (Color)inObj;
        }

        /// <summary>
        /// Red fills bits 0 to 7, green 8 to 15 and blue 16 to 23, e.g. Orange (255,128,0) gives
        /// 255 + 32768 = 33023; Empty and Black both give 0, but == still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return R | (G << 8) | (B << 16);
        }

        /// <summary>
        /// E.g. "128,128,255" for LightBlue, and "" when empty.
        /// </summary>
        public override string ToString()
        {
            return isNotEmpty
                ? R.ToString() + "," + G.ToString() + "," + B.ToString()
                : "";
        }

        /// <summary>
        /// Same result as ==, without boxing for IEquatable callers.
        /// </summary>
        public bool Equals(Color inOther)
        {
            return this == inOther;
        }
    }
}
