namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// The kind of model file that a holder part's position is calculated for.
    /// </summary>
    public enum ModelType
    {
        STEP
    }

    /// <summary>
    /// A part's place in the tool assembly, in millimetres.
    /// </summary>
    public class Translation
    {
        public double x, y, z;
    }

    /// <summary>
    /// A part's turn about the axes of the tool assembly, in degrees.
    /// </summary>
    public class Rotation
    {
        public double rotx, roty, rotz;
    }
}
