using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// A 24 bits RGB color.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [ComVisible(true)]
    public struct Color : IEquatable<Color>
    {
        #region Constructor

        /// <summary>
        /// Creates a color from RGB channel values.
        /// </summary>
        /// <param name="inR">Red channel value</param>
        /// <param name="inG">Green channel value</param>
        /// <param name="inB">Blue channel value</param>
        public Color(byte inR, byte inG, byte inB)
        {
            // A color built through this constructor is never empty. Only default(Color), which is
            // Empty, has isNotEmpty set to false.
            isNotEmpty = true;
            r = inR;
            g = inG;
            b = inB;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Equality comparison operator between two colors.
        /// </summary>
        public static bool operator ==(Color inC1, Color inC2)
        {
            // Emptiness is compared first, so Empty never equals Black even though both hold 0,0,0
            // channels.
            if (inC1.IsEmpty != inC2.IsEmpty)
                return false;

            // Two empty colors are equal whatever their channel bytes hold.
            if (inC1.IsEmpty)
                return true;

            // Now that we are sure that neither color is empty
            return inC1.r == inC2.r && inC1.g == inC2.g && inC1.b == inC2.b;
        }

        /// <summary>
        /// Difference comparison operator between two colors.
        /// </summary>
        public static bool operator !=(Color inC1, Color inC2)
        {
            // Mirrors ==, so != is always its exact negation.
            if (inC1.IsEmpty != inC2.IsEmpty)
                return true;

            if (inC1.IsEmpty)
                return false;

            // Now that we are sure that neither color is empty
            return inC1.r != inC2.r || inC1.g != inC2.g || inC1.b != inC2.b;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Indicates whether the color is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return !isNotEmpty; }
        }

        /// <summary>
        /// Red channel value of the 24 bits color (between 0 and 255).
        /// </summary>
        public byte R
        {
            get { return r; }
        }

        /// <summary>
        /// Green channel value of the 24 bits color (between 0 and 255).
        /// </summary>
        public byte G
        {
            get { return g; }
        }

        /// <summary>
        /// Blue channel value of the 24 bits color (between 0 and 255).
        /// </summary>
        public byte B
        {
            get { return b; }
        }
        #endregion

        #region Methods
        /// <inheritdoc/>
        public override bool Equals(object inObj)
        {
            // Boxed values of other types compare unequal instead of throwing.
            return (inObj is Color) && (this == (Color)inObj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Packs the channels into 24 bits; Orange gives 255 | 128<<8 = 33023. Empty and Black
            // both hash to 0, which is allowed because they are not equal.
            return R | (G << 8) | (B << 16);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // An empty color prints as an empty string. Other colors print as "r,g,b", for example
            // "255,128,0".
            if (!isNotEmpty)
                return "";
            else
                return r + "," + g + "," + b;
        }

        #endregion Methods

        #region IEquatable<Color> Members
        /// <inheritdoc/>
        public bool Equals(Color inOther)
        {
            return this == inOther;
        }

        #endregion IEquatable<Color> Members

        #region Data Members

        /// <summary>
        /// This flag is stored inverted so that the zeroed default struct means empty.
        /// </summary>
        [DataMember()]
        private bool isNotEmpty;

        [DataMember()]
        private byte r;

        [DataMember()]
        private byte g;

        [DataMember()]
        private byte b;
        #endregion

        #region Static Fields

        /// <summary>
        /// An empty color.
        /// </summary>
        public static readonly Color Empty = new Color();

        /// <summary>
        /// White color (255, 255, 255).
        /// </summary>
        public static readonly Color White = new Color(255, 255, 255);

        /// <summary>
        /// Average gray color (128, 128, 128).
        /// </summary>
        public static readonly Color Gray = new Color(128, 128, 128);

        /// <summary>
        /// Black color (0, 0, 0).
        /// </summary>
        public static readonly Color Black = new Color(0, 0, 0);

        /// <summary>
        /// Pink color (255, 128, 128).
        /// </summary>
        public static readonly Color Pink = new Color(255, 128, 128);

        /// <summary>
        /// Red color (255, 0, 0).
        /// </summary>
        public static readonly Color Red = new Color(255, 0, 0);

        /// <summary>
        /// Orange color (255, 128, 0).
        /// </summary>
        public static readonly Color Orange = new Color(255, 128, 0);

        /// <summary>
        /// Yellow color (255, 255, 0).
        /// </summary>
        public static readonly Color Yellow = new Color(255, 255, 0);

        /// <summary>
        /// Green color (0, 255, 0).
        /// </summary>
        public static readonly Color Green = new Color(0, 255, 0);

        /// <summary>
        /// Cyan color (0, 255, 255).
        /// </summary>
        public static readonly Color Cyan = new Color(0, 255, 255);

        /// <summary>
        /// Blue color (0, 0, 255).
        /// </summary>
        public static readonly Color Blue = new Color(0, 0, 255);

        /// <summary>
        /// Violet color (255, 128, 255).
        /// </summary>
        public static readonly Color Violet = new Color(255, 128, 255);

        /// <summary>
        /// Magenta color (255, 0, 255).
        /// </summary>
        public static readonly Color Magenta = new Color(255, 0, 255);

        /// <summary>
        /// Light yellow color (255, 255, 128).
        /// </summary>
        public static readonly Color LightYellow = new Color(255, 255, 128);

        /// <summary>
        /// Light green color (128, 255, 128).
        /// </summary>
        public static readonly Color LightGreen = new Color(128, 255, 128);

        /// <summary>
        /// Light blue color (128, 128, 255).
        /// </summary>
        public static readonly Color LightBlue = new Color(128, 128, 255);

        /// <summary>
        /// Light gray color (192, 192, 192).
        /// </summary>
        public static readonly Color LightGray = new Color(192, 192, 192);

        /// <summary>
        /// Dark green color (0, 128, 0).
        /// </summary>
        public static readonly Color DarkGreen = new Color(0, 128, 0);

        /// <summary>
        /// Dark cyan color (0, 128, 128).
        /// </summary>
        public static readonly Color DarkCyan = new Color(0, 128, 128);

        /// <summary>
        /// Dark blue color (0, 0, 128).
        /// </summary>
        public static readonly Color DarkBlue = new Color(0, 0, 128);

        /// <summary>
        /// Dark gray color (96, 96, 96).
        /// </summary>
        public static readonly Color DarkGray = new Color(96, 96, 96);

        #endregion Static Fields
    }
}
