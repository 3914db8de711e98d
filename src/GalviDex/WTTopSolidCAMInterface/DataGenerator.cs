/*
 * Holds the TopSolid-specific identity and export flow of DataGenerator. generateExchangeFiles
 * generates shapes, waits on IFDataGenerator.WaitForShape when it is set, and connects to
 * TopSolid. Only if the version and state checks pass does it turn each WTTools entry into a tool
 * type via GetCAMToolType, load it with SetToolData and start it, disconnecting at the end.
 * DeclareCAMToolTypes lists the tool types, and GetAdjValOrDefault is the shared rule the tool
 * getters use to pick an adjustment value or its default.
 */
using GalviDex.WTCAMInterface;

namespace GalviDex.WTTopSolidCAMInterface
{
    public partial class DataGenerator : IFDataGenerator
    {
        /// <summary>
        /// Passed to CheckTopSolidVersion before any tool is started.
        /// </summary>
        private const int RequiredTopSolidVersion = 710300000;

        public override int CAMID
        {
            get { return 12; }
        }

        public override string CAMTag
        {
            get { return "TC"; }
        }

        public override string CAMName
        {
            get { return "TopSolidCAM"; }
        }

        public override int NumOfCutDataInCAMTool
        {
            get { return 1000; }
        }

        /// <summary>
        /// Shapes are generated and waited for before TopSolid is connected, and every tool is
        /// exported within that single connection.
        /// </summary>
        public override void generateExchangeFiles()
        {
            generateShapes();
            // Blocks at WaitOne until WaitForShape is signalled; a null handle means no wait.
            if (IFDataGenerator.WaitForShape != null)
            {
                IFDataGenerator.WaitForShape.WaitOne();
            }

            var topSolid = new TopSolidCAM();
            topSolid.Connect();
            // Both checks must pass for any tool to start; on failure the loop is skipped but
            // Disconnect still runs.
            if (topSolid.CheckTopSolidVersion(RequiredTopSolidVersion) && topSolid.CheckTopSolidState())
            {
                foreach (toolDataContainer toolData in WTTools)
                {
                    // A direct cast, so a non-null result that is not a TopSolidCAMTool throws
                    // InvalidCastException; null results are skipped.
                    var camTool = (TopSolidCAMTool)GetCAMToolType(toolData);
                    if (camTool != null)
                    {
                        // SetToolData runs before Start, so the published getters read this
                        // entry's data.
                        camTool.SetToolData(toolData);
                        topSolid.Start(camTool);
                    }
                }
            }
            topSolid.Disconnect();
        }

        /// <summary>
        /// Registers one instance of each concrete tool type from the milling/drilling and turning
        /// files, followed by Ignore.
        /// </summary>
        protected override void DeclareCAMToolTypes()
        {
            CAMToolTypes.AddRange(new CAMTool[]
            {
                new SpottingDrill(),
                new CenterDrill(),
                new TwistDrill(),
                new FlatDrill(),
                new FaceMill(),
                new SideMill(),
                new SlotMill(),
                new TSlotMill(),
                new RadiusedMill(),
                new BallNoseMill(),
                new LollipopMill(),
                new ConicNoseMill(),
                new ConicBallNoseMill(),
                new SpotFaceMill(),
                new CounterboringMill(),
                new CornerRoundingMill(),
                new ChamferMill(),
                new ReverseChamferMill(),
                new DoubleChamferMill(),
                new DiscMill(),
                new RadiusedStaggeredTeethMill(),
                new ConstantReamer(),
                new BoringBar(),
                new Tap(),
                new InternalThreadMill(),
                new BallTouch(),
                new ExternalTurn(),
                new InternalTurn(),
                new ExternalGroove(),
                new InternalGroove(),
                new FrontalGroove(),
                new ExternalThread(),
                new InternalThread(),
                new Ignore()
            });
        }

        /// <summary>
        /// With UseZeroAdjustmentVal set, only null falls back: null → default, 0 → 0, 3 → 3.
        /// Without it, zero falls back too: null → default, 0 → default, 3 → 3.
        /// </summary>
        public static double GetAdjValOrDefault(double? adjVal, double defaultVal)
        {
            if (IFDataGenerator.UseZeroAdjustmentVal)
            {
                return adjVal.GetValueOrDefault(defaultVal);
            }
            if (!adjVal.HasValue || adjVal.Value == 0)
            {
                return defaultVal;
            }
            return adjVal.Value;
        }
    }
}
