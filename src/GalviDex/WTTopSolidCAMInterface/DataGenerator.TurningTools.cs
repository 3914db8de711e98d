/*
 * Declares the turning, grooving and threading tool types exported to TopSolid. TurningTool groups
 * the abstract families ISOTurningTool, GroovingTool and ThreadingTool, which add only
 * constructors, and the seven concrete classes below them. Each concrete class returns a fixed
 * StyleId and ToolType and names a function in the turnings namespace. Each publishes values read
 * mostly from Tools.PartCut, with hand from _HandOfTool and, for turning and threading, insert
 * shape from _CuttingEdgeShape. None overrides CalcOffsets, so all of them publish the base
 * class's empty offset list.
 */
using GalviDex.WTCAMInterface;

namespace GalviDex.WTTopSolidCAMInterface
{
    public partial class DataGenerator : IFDataGenerator
    {
        /// <summary>
        /// Adds nothing beyond a protected constructor; ISOTurningTool, GroovingTool and
        /// ThreadingTool derive from it.
        /// </summary>
        public abstract class TurningTool : TopSolidCAMTool
        {
            protected TurningTool() : base()
            {
            }
        }

        /// <summary>
        /// Parent of ExternalTurn and InternalTurn, which publish the same properties from the same
        /// sources.
        /// </summary>
        public abstract class ISOTurningTool : TurningTool
        {
            protected ISOTurningTool() : base()
            {
            }
        }

        /// <summary>
        /// Publishes corner radius, insert shape and size, thickness and clearance angle from
        /// Tools.PartCut, hand from PartNG.Sense through _HandOfTool, and coolant from
        /// Tools.Coolent. It has no LeftHand and no CuttingEdgeOrigin.
        /// </summary>
        public class ExternalTurn : ISOTurningTool
        {
            public override string StyleId
            {
                get { return "31"; }
            }

            public override string ToolType
            {
                get { return "External Turn"; }
            }

            public ExternalTurn() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                // Turnings namespace, shared by every concrete class in this file.
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "ExternalTurn");
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                // PartCut.CRadius as is, without the absolute value the milling classes apply
                // through _CornerRadius.
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingText]
            public string CuttingEdgeShape
            {
                // Delegates to TurningToolCalc.InsertType with PartCut's CArc, CWidth and
                // MasksSubNr.
                get { return _CuttingEdgeShape; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeSize
            {
                // PartCut.CLength here; the thread tools publish PartCut.Length under the same
                // name.
                get { return Tools.PartCut.CLength; }
            }

            [TopSolidPublishingEnumeration]
            public TopSolidEnumeration CuttingToolMaterialCategory
            {
                // A new enumeration object on each read, always Unclassified.
                get { return new CuttingToolMaterialCategoryEnum(TopSolidCuttingToolMaterialCategory.Unclassified); }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                // A constant 100 for every turning, grooving and threading type in this file.
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                // Published from PartCut.NeckDia in every class of this file.
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                // PartCut.CFreeArc here, whereas the milling ClearanceAngle reads PartNG.CFreeArc.
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }
        }

        /// <summary>
        /// Identical to ExternalTurn in every published property and source; only StyleId, ToolType
        /// and the function name differ.
        /// </summary>
        public class InternalTurn : ISOTurningTool
        {
            public override string StyleId
            {
                get { return "32"; }
            }

            public override string ToolType
            {
                get { return "Internal Turn"; }
            }

            public InternalTurn() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "InternalTurn");
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingText]
            public string CuttingEdgeShape
            {
                get { return _CuttingEdgeShape; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeSize
            {
                get { return Tools.PartCut.CLength; }
            }

            [TopSolidPublishingEnumeration]
            public TopSolidEnumeration CuttingToolMaterialCategory
            {
                get { return new CuttingToolMaterialCategoryEnum(TopSolidCuttingToolMaterialCategory.Unclassified); }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }
        }
        /// <summary>
        /// Nutenstechwerkzeug
        /// </summary>
        public abstract class GroovingTool : TurningTool
        {
            protected GroovingTool() : base()
            {
            }
        }

        /// <summary>
        /// Publishes hand, two corner radii, edge width and depth, thickness and clearance angle,
        /// all from PartCut except hand and coolant. It has no CuttingEdgeShape.
        /// </summary>
        public class ExternalGroove : GroovingTool
        {
            public override string StyleId
            {
                get { return "33"; }
            }

            public override string ToolType
            {
                get { return "External Groove"; }
            }

            public ExternalGroove() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "ExternalGroove");
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius1
            {
                // Both corner radii read PartCut.CRadius, so CornerRadius1 and CornerRadius2
                // always publish the same number.
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius2
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeWidth
            {
                // Edge width from PartCut.CWidth, the same field _CuttingEdgeShape passes to
                // InsertType.
                get { return Tools.PartCut.CWidth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeDepth
            {
                // Edge depth from PartCut.Length, not PartCut.CLength.
                get { return Tools.PartCut.Length; }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }
        }

        /// <summary>
        /// Same properties and sources as ExternalGroove; only StyleId, ToolType and the function
        /// name differ.
        /// </summary>
        public class InternalGroove : GroovingTool
        {
            public override string StyleId
            {
                get { return "34"; }
            }

            public override string ToolType
            {
                get { return "Internal Groove"; }
            }

            public InternalGroove() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "InternalGroove");
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius1
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius2
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeWidth
            {
                get { return Tools.PartCut.CWidth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeDepth
            {
                get { return Tools.PartCut.Length; }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }
        }

        /// <summary>
        /// Same properties and sources as the other two grooves; only StyleId, ToolType and the
        /// function name differ.
        /// </summary>
        public class FrontalGroove : GroovingTool
        {
            public override string StyleId
            {
                get { return "35"; }
            }

            public override string ToolType
            {
                get { return "Frontal Groove"; }
            }

            public FrontalGroove() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "FrontalGroove");
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius1
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius2
            {
                get { return Tools.PartCut.CRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeWidth
            {
                get { return Tools.PartCut.CWidth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeDepth
            {
                get { return Tools.PartCut.Length; }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }
        }

        /// <summary>
        /// Gewindedrehwerkzeug
        /// </summary>
        public abstract class ThreadingTool : TurningTool
        {
            protected ThreadingTool() : base()
            {
            }
        }

        /// <summary>
        /// Publishes hand, insert shape, size, thickness, clearance angle, pitch and profile.
        /// Unlike the grooves it has CuttingEdgeShape, and unlike ExternalTurn it has no
        /// CornerRadius.
        /// </summary>
        public class ExternalThread : ThreadingTool
        {
            public override string StyleId
            {
                get { return "36"; }
            }

            public override string ToolType
            {
                get { return "External Thread"; }
            }

            public ExternalThread() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "ExternalThread");
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingText]
            public string CuttingEdgeShape
            {
                get { return _CuttingEdgeShape; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeSize
            {
                // PartCut.Length, rather than the PartCut.CLength the ISO turning tools publish.
                get { return Tools.PartCut.Length; }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealLength]
            public double Pitch
            {
                // _Pitch returns Tools.p unchanged, the same source Tap and InternalThreadMill
                // use.
                get { return _Pitch; }
            }

            [TopSolidPublishingText]
            public string ThreadProfile
            {
                // _ThreadProfile returns PartNG.ISONorm, read from PartNG while the other values
                // come from PartCut.
                get { return _ThreadProfile; }
            }
        }

        /// <summary>
        /// Same properties and sources as ExternalThread; only StyleId, ToolType and the function
        /// name differ.
        /// </summary>
        public class InternalThread : ThreadingTool
        {
            public override string StyleId
            {
                get { return "37"; }
            }

            public override string ToolType
            {
                get { return "Internal Thread"; }
            }

            public InternalThread() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Turnings", "InternalThread");
            }

            [TopSolidPublishingText]
            public string HandOfTool
            {
                get { return _HandOfTool; }
            }

            [TopSolidPublishingText]
            public string CuttingEdgeShape
            {
                get { return _CuttingEdgeShape; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingEdgeSize
            {
                get { return Tools.PartCut.Length; }
            }

            [TopSolidPublishingRealLength]
            public double EntryDiameter // not supported
            {
                get { return 100; }
            }

            [TopSolidPublishingRealLength]
            public double InsertThickness
            {
                get { return Tools.PartCut.NeckDia; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return Tools.PartCut.CFreeArc; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealLength]
            public double Pitch
            {
                get { return _Pitch; }
            }

            [TopSolidPublishingText]
            public string ThreadProfile
            {
                get { return _ThreadProfile; }
            }
        }
    }
}
