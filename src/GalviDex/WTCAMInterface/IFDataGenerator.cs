using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using GalviDex.WTDXF2GEO;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// The exchange with one CAM system: the tools to export (WTTools), the CAM tool classes the
    /// system declares (one per tool style) and the export itself, generateExchangeFiles.
    /// </summary>
    public abstract class IFDataGenerator
    {
        public static string UserModelsPath;
        public static WaitHandle WaitForShape;
        public static bool UseZeroAdjustmentVal;

        protected List<CAMTool> CAMToolTypes = new List<CAMTool>();

        protected IFDataGenerator()
        {
            DeclareCAMToolTypes();
        }

        public abstract int CAMID { get; }
        public abstract string CAMTag { get; }
        public abstract string CAMName { get; }
        public abstract int NumOfCutDataInCAMTool { get; }

        public IEnumerable<toolDataContainer> WTTools { get; set; } = new List<toolDataContainer>();

        public abstract void generateExchangeFiles();

        protected abstract void DeclareCAMToolTypes();

        /// <summary>
        /// A copy of the declared CAM tool whose style is the tool's; null for a tool of no declared
        /// style and for the Ignore style.
        /// </summary>
        public CAMTool GetCAMToolType(toolDataContainer tool)
        {
            CAMTool camTool = CAMToolTypes.FirstOrDefault(t => t.StyleId == tool.StyleId);
            return camTool == null || camTool is Ignore ? null : (CAMTool)camTool.Clone();
        }

        /// <summary>
        /// The shape files of the tools: each tool's outline &lt;UserModelsPath&gt;\&lt;ID&gt;.dxf, where
        /// drawn, as the GEO file &lt;ID&gt;.geo in the exchange folder (OutputPath).
        /// </summary>
        public void generateShapes()
        {
            string outputPath = WTCAMIO.GetConfigValue("OutputPath");
            foreach (toolDataContainer tool in WTTools)
            {
                string dxf = Path.Combine(UserModelsPath, tool.ID + ".dxf");
                if (File.Exists(dxf))
                    DXF2GEO.Convert(dxf, Path.Combine(outputPath, tool.ID + ".geo"), 1e-3);
            }
        }

        /// <summary>
        /// A CAM tool class: the style of the tools it exports and, once SetToolData gave it one,
        /// the tool.
        /// </summary>
        public abstract class CAMTool
        {
            protected toolDataContainer Tools;

            public abstract string StyleId { get; }
            public abstract string ToolType { get; }

            public object Clone()
            {
                return MemberwiseClone();
            }

            public void SetToolData(toolDataContainer tool)
            {
                Tools = tool;
            }
        }

        /// <summary>
        /// The style of tools that are not exported.
        /// </summary>
        public class Ignore : CAMTool
        {
            public override string StyleId
            {
                get { return "00"; }
            }

            public override string ToolType
            {
                get { return "Ignore"; }
            }
        }
    }
}
