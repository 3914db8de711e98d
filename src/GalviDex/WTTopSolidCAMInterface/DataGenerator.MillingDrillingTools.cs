/*
 * Defines the milling, drilling, reaming, tapping and probing tool types that DataGenerator
 * exports to TopSolid, each a nested class under MillingDrillingTool. Every class returns a fixed
 * StyleId and ToolType and names its TopSolid function through Function(). Its attribute-tagged
 * properties read tool data through the protected getters of TopSolidCAMTool, and CalcOffsets
 * rebuilds its named offsets from those properties on every read. TwistDrill also implements
 * IMultiTool: getTools splits a stepped drill into one to three clones, each with its own Nr,
 * OverLength and TopPointY, so each segment's offsets get distinct plane names and positions.
 */
using System;
using System.Collections.Generic;
using GalviDex.WTCAMInterface;
using GalviDex.WTDXF2GEO;

namespace GalviDex.WTTopSolidCAMInterface
{
    public partial class DataGenerator : IFDataGenerator
    {
        /// <summary>
        /// Declares only a protected constructor that forwards to TopSolidCAMTool, so every class
        /// below gets the shared tool-data getters, GetTipLength and the base ToolShape, and each
        /// of them overrides StyleId, ToolType, Function and CalcOffsets itself.
        /// </summary>
        public abstract class MillingDrillingTool : TopSolidCAMTool
        {
            protected MillingDrillingTool() : base()
            {
            }
        }

        /// <summary>
        /// A drill with a single diameter. CuttingDiameter and TipAngle are read from Tools.DMC and
        /// Tools.CArc through _CuttingDiameter and _TipAngle, and both TipLength and the Top offset
        /// are derived from them, so a change to either source moves the Top point value.
        /// </summary>
        public class SpottingDrill : MillingDrillingTool
        {
            /// <summary>
            /// Every tool class in this document returns its own StyleId string and none repeats
            /// another's; ToolType is likewise a fixed string per class.
            /// </summary>
            public override string StyleId
            {
                get { return "01"; }
            }

            public override string ToolType
            {
                get { return "Spotting Drill"; }
            }

            /// <summary>
            /// A public field rather than a property, filled once per instance by the static
            /// _CuttingEdgeOrigin factory; that factory builds a new TopSolidShapeCutterFrame on
            /// each call, so no two tool instances share one frame object.
            /// </summary>
            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            /// <summary>
            /// Returns a new TopSolidFunction on each call, built from the drills namespace and
            /// this class's function name; CenterDrill, TwistDrill and FlatDrill use the same
            /// namespace with their own names.
            /// </summary>
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "SpottingDrill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                // _LeftHand is true only when Tools.Sense equals 3, so every other code, including
                // the ones for right and neutral tools, publishes false.
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                // _FluteLength and _CuttingLength both return Tools.CLength, so a class publishing
                // FluteLength and one publishing CuttingLength carry the same number for the same
                // tool data.
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealAngle]
            public double TipAngle
            {
                // _TipAngle returns Tools.CArc, which GetTipLength treats as degrees when it
                // converts to radians.
                get { return _TipAngle; }
            }

            /// <summary>
            /// Carries no publishing attribute and feeds the Top offset. It is computed on each
            /// read by GetTipLength, e.g. TipAngle 118 and CuttingDiameter 10 give 5 / tan(59°) ≈ 5
            /// / 1.664 ≈ 3.00, while a TipAngle of 0 or 180 gives 0.
            /// </summary>
            public double TipLength
            {
                get { return GetTipLength(TipAngle, CuttingDiameter); }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get {
                    // The list is rebuilt on every read, so it reflects the current Tools values;
                    // it holds exactly two offsets, Tip then Top.
                    List<TopSolidToolOffset> offsets = new List<TopSolidToolOffset>();

                    TopSolidToolOffset offset = new TopSolidToolOffset();
                    // Tip passes 0 for both numeric values and puts its plane and point at 0 as
                    // well.
                    offset = new TopSolidToolOffset(
                    "Tip",
                    0,
                    0,
                    new TopSolidYOffsetPlane("Tip Offset Plane", 0),
                    new TopSolidYOffsetPoint(0));
                    offsets.Add(offset);

                    // Top passes half the cutting diameter and places its point at TipLength while
                    // its plane value stays 0; with diameter 10 and tip angle 118 that is 5 and
                    // about 3.00.
                    offset = new TopSolidToolOffset(
                    "Top",
                    0,
                    CuttingDiameter / 2,
                    new TopSolidYOffsetPlane("Top Offset Plane", 0),
                    new TopSolidYOffsetPoint(TipLength));
                    offsets.Add(offset);

                    return offsets;
                }
            }
        }

        /// <summary>
        /// A drill with two diameters: CuttingBottomDiameter is Tools.DMC, CuttingTopDiameter is
        /// Tools.Da and DepthDrilling is Tools.La, while its published TipAngle comes from the
        /// current part rather than from Tools.CArc.
        /// </summary>
        public class CenterDrill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "02"; }
            }

            public override string ToolType
            {
                get { return "Center Drill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "CenterDrill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealAngle]
            public double TipAngle
            {
                // TipAngle is Tools.PartNG.CFreeArc. CalcOffsets uses it for the upper cone
                // heights, while the Bottom Center cone is computed with PartNG.CArc instead, so
                // the two angles are independent inputs.
                get { return Tools.PartNG.CFreeArc; }
            }

            //Drilling Depth
            [TopSolidPublishingRealLength]
            public double DepthDrilling
            {
                // _DepthDrilling returns Tools.La; CalcOffsets uses this value directly as the Top
                // Center point and as the base of the Top point.
                get { return _DepthDrilling; }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                // _CuttingTopDiameter returns Tools.Da, the same value CalcOffsets halves directly
                // for the Top offset.
                get { return _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                // _CuttingBottomDiameter returns Tools.DMC, the same value CalcOffsets halves
                // directly for the two center offsets.
                get { return _CuttingBottomDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Builds four offsets. Bottom Center sits at the cone height of the bottom
                    // diameter taken with PartNG.CArc, Top Center at DepthDrilling, and Top at
                    // DepthDrilling plus the cone height of the top diameter minus that of the
                    // bottom diameter, both at TipAngle. Example: La 8, Da 10, DMC 4, CFreeArc 90
                    // and CArc 60 give Bottom Center 2 / tan(30°) ≈ 3.46, Top Center 8, and Top 8
                    // + 5 − 2 = 11.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Tip",
                            0,
                            0,
                            new TopSolidYOffsetPlane("Tip Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)),
                        new TopSolidToolOffset(
                            "Bottom Center",
                            0,
                            Tools.DMC / 2,
                            new TopSolidYOffsetPlane("Bottom Center Offset Plane", 0),
                            new TopSolidYOffsetPoint(GetTipLength(Tools.PartNG.CArc, CuttingBottomDiameter))),
                        new TopSolidToolOffset(
                            "Top Center",
                            0,
                            Tools.DMC / 2,
                            new TopSolidYOffsetPlane("Top Center Offset Plane", 0),
                            new TopSolidYOffsetPoint(DepthDrilling)),
                        new TopSolidToolOffset(
                            "Top",
                            0,
                            Tools.Da / 2,
                            new TopSolidYOffsetPlane("Top Offset Plane", 0),
                            new TopSolidYOffsetPoint(DepthDrilling +
                                                     GetTipLength(TipAngle, CuttingTopDiameter) -
                                                     GetTipLength(TipAngle, CuttingBottomDiameter)))
                    };
                }
            }
        }

        /// <summary>
        /// DepthDrilling, FluteLength, CuttingDiameter, TipAngle and OverLength here are settable
        /// auto-properties instead of reads from tool data. Within this document only getTools
        /// assigns them, on clones, so their values describe one segment of the drill. Nr and
        /// TopPointY are private per-segment state that getTools writes and CalcOffsets reads.
        /// </summary>
        public class TwistDrill : MillingDrillingTool, IMultiTool
        {
            /// <summary>
            /// Segment number, 1 for the first segment. CalcOffsets appends it to each plane name
            /// so segments stay distinct, e.g. the second segment's Tip plane is named "Tip Offset
            /// Plane 2".
            /// </summary>
            private int Nr;
            /// <summary>
            /// Point value of this segment's Top offset, measured from the drill start. getTools
            /// sets it to TipLength for a first segment, and for later ones to the depth covered so
            /// far plus this segment's TipLength minus the step cone.
            /// </summary>
            private double TopPointY;

            public override string StyleId
            {
                get { return "03"; }
            }

            public override string ToolType
            {
                get { return "Twist Drill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "TwistDrill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double DepthDrilling { get; set; }

            [TopSolidPublishingRealLength]
            public double FluteLength { get; set; }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter { get; set; }

            [TopSolidPublishingRealAngle]
            public double TipAngle { get; set; }

            /// <summary>
            /// Where this segment begins along the drill: 0 for a first segment, exportedLength
            /// minus the step cone for later ones. It is also the value of both plane offsets in
            /// CalcOffsets.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double OverLength { get; set; }

            /// <summary>
            /// Recomputed from the current TipAngle and CuttingDiameter, so getTools sets both on a
            /// clone before reading TipLength for TopPointY.
            /// </summary>
            public double TipLength
            {
                get { return GetTipLength(TipAngle, CuttingDiameter); }
            }

            /// <summary>
            /// Splits the drill into segments ordered from the tip. When PartNG.CFreeArc is
            /// positive the drill is stepped and yields a tip segment plus one or two further
            /// segments; otherwise it yields a single plain segment. Each segment is a Clone of
            /// this instance, cast back to TwistDrill, whose geometry, OverLength,
            /// CuttingEdgeOrigin, TopPointY and Nr are then overwritten. exportedLength sums the
            /// depths covered so far, and lastTool keeps the previous segment, so each step cone is
            /// computed over the previous diameter with the new segment's angle.
            /// </summary>
            public List<TopSolidCAMTool> getTools()
            {
                var tools = new List<TopSolidCAMTool>();
                var exportedLength = 0.0;
                TwistDrill lastTool;

                // A CFreeArc of 0 or below means no step and takes the single-segment branch at
                // the end.
                if (Tools.PartNG.CFreeArc > 0)
                {
                    #region Spitzenteil mit Absatzverfahren

                    // Tip segment: diameter PartNG.DMC, angle PartNG.CArc, flute length and depth
                    // PartNG.ZNose, starting at 0. Example used below: ZNose 10, CArc 118 and DMC
                    // 6 give TopPointY = 3 / tan(59°) ≈ 1.80, and exportedLength becomes 10.
                    var spitzenteil = (TwistDrill)this.Clone();
                    spitzenteil.FluteLength = Tools.PartNG.ZNose;
                    spitzenteil.TipAngle = Tools.PartNG.CArc;
                    spitzenteil.CuttingDiameter = Tools.PartNG.DMC;
                    spitzenteil.DepthDrilling = Tools.PartNG.ZNose;
                    spitzenteil.OverLength = 0;
                    spitzenteil.TopPointY = spitzenteil.TipLength;
                    spitzenteil.Nr = 1;
                    lastTool = spitzenteil;

                    exportedLength += spitzenteil.DepthDrilling;

                    tools.Add(spitzenteil);
                    #endregion
                    #region Absatzteil mit Absatzverfahren

                    // With a positive CMainArc the drill gets three segments: the tip,
                    // absatzZwischenteil up to PartNG.UseLength, and schaft up to PartNG.CLength.
                    // Otherwise a single absatzteil runs from ZNose to CLength.
                    if (Tools.PartNG.CMainArc > 0) //nach LanriNor sind CMainArc und CArc nach CFreeArc möglich!
                    {
                        #region Absatzzwischenteil
                        // CuttingDiameter and TipAngle are set first because the following lines
                        // read TipAngle and TipLength from this clone. Continuing the example with
                        // DMNose 10, CFreeArc 90 and UseLength 40, the step cone over the previous
                        // diameter is GetTipLength(90, 6) = 3. So FluteLength = DepthDrilling = 40
                        // − 10 + 3 = 33, OverLength = 10 − 3 = 7, and TopPointY = GetTipLength(90,
                        // 10) − 3 + 10 = 5 − 3 + 10 = 12.
                        var absatzZwischenteil = (TwistDrill)this.Clone();
                        absatzZwischenteil.CuttingDiameter = Tools.PartNG.DMNose;
                        absatzZwischenteil.TipAngle = Tools.PartNG.CFreeArc;
                        absatzZwischenteil.FluteLength = this.Tools.PartNG.UseLength - this.Tools.PartNG.ZNose + GetTipLength(absatzZwischenteil.TipAngle, lastTool.CuttingDiameter);
                        absatzZwischenteil.DepthDrilling = this.Tools.PartNG.UseLength - this.Tools.PartNG.ZNose + GetTipLength(absatzZwischenteil.TipAngle, lastTool.CuttingDiameter);
                        absatzZwischenteil.OverLength = exportedLength - GetTipLength(absatzZwischenteil.TipAngle, lastTool.CuttingDiameter);
                        // Replaces the frame from the field initialiser with one at (0,
                        // OverLength, 0), (0, 7, 0) in the example, so this segment's origin sits
                        // OverLength along Y instead of at the drill start.
                        absatzZwischenteil.CuttingEdgeOrigin = new TopSolidFrameDefined(new TopSolid.Kernel.Automating.Point3D(0, absatzZwischenteil.OverLength, 0));
                        absatzZwischenteil.TopPointY = absatzZwischenteil.TipLength - GetTipLength(absatzZwischenteil.TipAngle, lastTool.CuttingDiameter) + exportedLength;
                        // exportedLength becomes 10 + 33 = 43 in the example, the reference the
                        // schaft's OverLength and TopPointY are computed from.
                        exportedLength += absatzZwischenteil.DepthDrilling;
                        absatzZwischenteil.Nr = 2;
                        // lastTool now points at this segment, so the schaft's step cone is
                        // measured over DMNose rather than over the tip diameter.
                        lastTool = absatzZwischenteil;

                        tools.Add(absatzZwischenteil);
                        #endregion
                        #region Schaft
                        // Schaft: diameter PartNG.NeckDia when positive, else PartNG.DMConflict,
                        // and angle PartNG.CMainArc. It runs from UseLength to PartNG.CLength plus
                        // the cone over DMNose. With CLength 60, CMainArc 90 and NeckDia 8 the
                        // cone is GetTipLength(90, 10) = 5, so FluteLength = DepthDrilling = 60 −
                        // 40 + 5 = 25, OverLength = 43 − 5 = 38, and TopPointY = GetTipLength(90,
                        // 8) − 5 + 43 = 4 − 5 + 43 = 42.
                        var schaft = (TwistDrill)this.Clone();
                        schaft.CuttingDiameter = Tools.PartNG.NeckDia > 0 ? Tools.PartNG.NeckDia : Tools.PartNG.DMConflict;
                        schaft.TipAngle = Tools.PartNG.CMainArc;
                        schaft.FluteLength = this.Tools.PartNG.CLength - this.Tools.PartNG.UseLength + GetTipLength(schaft.TipAngle, lastTool.CuttingDiameter);
                        schaft.DepthDrilling = this.Tools.PartNG.CLength - this.Tools.PartNG.UseLength + GetTipLength(schaft.TipAngle, lastTool.CuttingDiameter);
                        schaft.OverLength = exportedLength - GetTipLength(schaft.TipAngle, lastTool.CuttingDiameter);
                        schaft.TopPointY = schaft.TipLength - GetTipLength(schaft.TipAngle, lastTool.CuttingDiameter) + exportedLength;
                        schaft.CuttingEdgeOrigin = new TopSolidFrameDefined(new TopSolid.Kernel.Automating.Point3D(0, schaft.OverLength, 0));
                        // Two segments are already in the list, so this evaluates to 3.
                        schaft.Nr = tools.Count + 1;
                        tools.Add(schaft);
                        #endregion
                    }
                    else
                    {
                        // Two-segment layout: the second segment runs from ZNose to
                        // PartNG.CLength. With the same tip (ZNose 10, DMC 6), DMNose 10, CFreeArc
                        // 90 and CLength 60, the cone is 3, so FluteLength = DepthDrilling = 60 −
                        // 10 + 3 = 53, OverLength = 7, and TopPointY = 5 − 3 + 10 = 12, with Nr 2.
                        var absatzteil = (TwistDrill)this.Clone();
                        absatzteil.CuttingDiameter = Tools.PartNG.DMNose;
                        absatzteil.TipAngle = Tools.PartNG.CFreeArc;
                        absatzteil.FluteLength = this.Tools.PartNG.CLength - this.Tools.PartNG.ZNose + GetTipLength(absatzteil.TipAngle, lastTool.CuttingDiameter);
                        absatzteil.DepthDrilling = this.Tools.PartNG.CLength - this.Tools.PartNG.ZNose + GetTipLength(absatzteil.TipAngle, lastTool.CuttingDiameter);
                        absatzteil.OverLength = exportedLength - GetTipLength(absatzteil.TipAngle, lastTool.CuttingDiameter);
                        absatzteil.CuttingEdgeOrigin = new TopSolidFrameDefined(new TopSolid.Kernel.Automating.Point3D(0, absatzteil.OverLength, 0));
                        absatzteil.TopPointY = absatzteil.TipLength - GetTipLength(absatzteil.TipAngle, lastTool.CuttingDiameter) + exportedLength;
                        absatzteil.Nr = 2;
                        lastTool = absatzteil;

                        tools.Add(absatzteil);
                    }

                    #endregion
                }
                else
                {
                    #region Nur Standard Bohrer

                    // Single-segment layout: angle and diameter come from Tools.CArc and Tools.DMC
                    // through _TipAngle and _CuttingDiameter. The segment starts at 0 with
                    // TopPointY equal to its full TipLength, e.g. CArc 118 and DMC 10 give about
                    // 3.00.
                    var bohrer = (TwistDrill) this.Clone();
                    bohrer.FluteLength = _FluteLength;
                    bohrer.TipAngle = _TipAngle;
                    bohrer.CuttingDiameter = _CuttingDiameter;
                    // DepthDrilling here is not a length field but GetAdjValOrDefault of
                    // PartNG.ToolPart.AdjZVal with PartNG.ZInfluence as the default, the same
                    // source FlatDrill uses.
                    bohrer.DepthDrilling = GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                    bohrer.OverLength = 0;
                    bohrer.FluteLength = Tools.PartNG.CLength;
                    bohrer.TopPointY = bohrer.TipLength;
                    bohrer.Nr = 1;
                    lastTool = bohrer;

                    tools.Add(bohrer);

                    #endregion
                }

                // The list always holds one to three entries, all clones; this instance is never
                // added itself.
                return tools;
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Tip and Top both put their planes at OverLength, shifting every segment's
                    // offsets to its own start, with the Tip point at OverLength and the Top point
                    // at TopPointY. In the three-segment example the second segment publishes
                    // planes at 7 named "Tip Offset Plane 2" and "Top Offset Plane 2", a Tip point
                    // of 7 and a Top point of 12.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Tip",
                            0,
                            0,
                            new TopSolidYOffsetPlane("Tip Offset Plane " + Nr, OverLength),
                            new TopSolidYOffsetPoint(OverLength)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane " + Nr, OverLength),
                            new TopSolidYOffsetPoint(TopPointY))
                    };
                }
            }
        }

        /// <summary>
        /// A drill with one Bottom offset and no tip angle; its DepthDrilling is an adjustment
        /// value rather than a length, and its OverLength is fixed at 0.
        /// </summary>
        public class FlatDrill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "04"; }
            }

            public override string ToolType
            {
                get { return "Flat Drill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "FlatDrill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double DepthDrilling
            {
                //hier wird die Wirklänge nicht gelesen, sondern der Aufmaß-Versatz!
                get
                {
                    // GetAdjValOrDefault returns PartNG.ToolPart.AdjZVal when it has a value. It
                    // returns PartNG.ZInfluence when AdjZVal is null or, unless
                    // UseZeroAdjustmentVal is set, zero; e.g. AdjZVal null and ZInfluence 25
                    // publish 25.
                    return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double OverLength
            {
                // A constant 0, independent of tool data, unlike TwistDrill, whose OverLength is
                // set per segment.
                get { return 0; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // A single Bottom offset at 0 carrying half the cutting diameter, e.g.
                    // Tools.DMC 12 passes 6.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Adds CornerRadius and CuttingAngle to the common mill properties; each of them is forced
        /// to 0 in the cases shown on its getter.
        /// </summary>
        public class FaceMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "06"; }
            }

            public override string ToolType
            {
                get { return "Face Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                // Every mill class from here through RadiusedStaggeredTeethMill returns a function
                // from the mills namespace instead of the drills one.
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "FaceMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                // _MaximumRampAngle is a constant 90 for every tool type, so this never depends on
                // Tools.
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                // _CornerRadius is already the absolute value of Tools.CRadius, so a CRadius of −2
                // publishes 2 and one of 0 publishes 0.
                get { return _CornerRadius > 0 ? _CornerRadius : 0; }
            }

            [TopSolidPublishingRealAngle]
            public double CuttingAngle
            {
                // Only a CMainArc below 90 passes through: 45 publishes 45, while 90 or 120
                // publish 0.
                get { return Tools.PartNG.CMainArc < 90 ? Tools.PartNG.CMainArc : 0; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // One Bottom offset with half the diameter and the corner radius, e.g. DMC 50
                    // and CRadius 0.8 pass 25 and 0.8.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            (CornerRadius == 0) ? 0 : CornerRadius,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Publishes diameter and cutting length from Tools.DMC and Tools.CLength with a single
        /// Bottom offset; it declares no corner radius or flute length.
        /// </summary>
        public class SideMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "07"; }
            }

            public override string ToolType
            {
                get { return "Side Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SideMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // One Bottom offset at 0 with half the cutting diameter. SlotMill, FlatDrill,
                    // SpotFaceMill, ConstantReamer, BoringBar and InternalThreadMill build the
                    // same single offset.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Publishes the same properties as SideMill from the same sources; only StyleId, ToolType
        /// and the function name differ.
        /// </summary>
        public class SlotMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "08"; }
            }

            public override string ToolType
            {
                get { return "Slot Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SlotMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength //FluteLength
            {
                // Tools.CLength through _CuttingLength, the same value _FluteLength returns.
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Extends the SideMill set with CuttingWidth and a second offset one cutting length above
        /// the first.
        /// </summary>
        public class TSlotMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "09"; }
            }

            public override string ToolType
            {
                get { return "T Slot Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "TSlotMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingWidth
            {
                // _CuttingWidth is half the difference between Tools.DMC and a neck diameter it
                // looks up: PartNG.NeckDia, else PartNG.DMConflict, else a later part's DMC. DMC
                // 40 and NeckDia 16 give (40 − 16) / 2 = 12.
                get { return _CuttingWidth; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Bottom at 0 and Top at CuttingLength, both with half the diameter: DMC 40
                    // and CLength 6 give planes at 0 and 6, each passing 20.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength),
                            new TopSolidYOffsetPoint(CuttingLength)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// A mill with a corner radius, published as the absolute value of Tools.CRadius, and a
        /// Center offset raised by that radius.
        /// </summary>
        public class RadiusedMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "10"; }
            }

            public override string ToolType
            {
                get { return "Radiused Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "RadiusedMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                get { return _CornerRadius; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Bottom at 0 and Center at CornerRadius, both passing half the diameter and
                    // the radius. DMC 10 and CRadius −1 give 5 and 1 for both, with Center's plane
                    // and point at 1.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            CornerRadius,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Center",
                            CuttingDiameter / 2,
                            CornerRadius,
                            new TopSolidYOffsetPlane("Center Offset Plane", CornerRadius),
                            new TopSolidYOffsetPoint(CornerRadius)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Declares no corner radius. CalcOffsets uses half the cutting diameter as the radius, so
        /// the Center offset lies one radius above Bottom.
        /// </summary>
        public class BallNoseMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "11"; }
            }

            public override string ToolType
            {
                get { return "Ball Nose Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "BallNoseMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // DMC 8 gives 4 for both values of both offsets and puts Center's plane and
                    // point at 4.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            CuttingDiameter / 2,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Center",
                            CuttingDiameter / 2,
                            CuttingDiameter / 2,
                            new TopSolidYOffsetPlane("Center Offset Plane", CuttingDiameter / 2),
                            new TopSolidYOffsetPoint(CuttingDiameter / 2)
                        )
                    };
                }
            }
        }

        /// <summary>
        /// Publishes the same properties and builds the same two offsets as BallNoseMill; only
        /// StyleId, ToolType and the function name differ.
        /// </summary>
        public class LollipopMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "12"; }
            }

            public override string ToolType
            {
                get { return "Lollipop Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "LollipopMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            CuttingDiameter / 2,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Center",
                            CuttingDiameter / 2,
                            CuttingDiameter / 2,
                            new TopSolidYOffsetPlane("Center Offset Plane", CuttingDiameter / 2),
                            new TopSolidYOffsetPoint(CuttingDiameter / 2)
                        )
                    };
                }
            }
        }
        //Conic-Radiused
        public class ConicNoseMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "13"; }
            }

            public override string ToolType
            {
                get { return "Conic Nose Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ConicNoseMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                // _ClearanceAngle reads Tools.PartNG.CFreeArc, the current part's value, while
                // both diameters here come from Tools.Da and Tools.DMC.
                get { return _ClearanceAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                // The top diameter comes from Tools.Da and the bottom diameter from Tools.DMC;
                // they size the Top and Bottom offsets respectively.
                get { return _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                get { return _CuttingBottomDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Bottom at 0 with half the bottom diameter, Top at CuttingLength with half
                    // the top diameter: DMC 6, Da 12 and CLength 20 give 3 at 0 and 6 at 20.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingBottomDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingTopDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength),
                            new TopSolidYOffsetPoint(CuttingLength)
                        )
                    };
                }
            }
        }
        //Conic-Ball
        public class ConicBallNoseMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "14"; }
            }

            public override string ToolType
            {
                get { return "Conic Nose Ball Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ConicNoseBallMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return _ClearanceAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                // Absolute value of Tools.CRadius through _CornerRadius; it sets the height of the
                // Center offset.
                get { return _CornerRadius; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                get { return _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                get { return _CuttingBottomDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Three offsets: Bottom at 0, Center one corner radius up, and Top at
                    // CuttingLength. The first two pass CornerRadius followed by half the bottom
                    // diameter, while Top passes half the top diameter and 0. With CRadius 2, DMC
                    // 4, Da 10 and CLength 30, Bottom and Center both pass 2 and 2, Center sits at
                    // 2, and Top passes 5 at 30.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CornerRadius,
                            CuttingBottomDiameter / 2,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Center",
                            CornerRadius,
                            CuttingBottomDiameter / 2,
                            new TopSolidYOffsetPlane("Center Offset Plane", CornerRadius),
                            new TopSolidYOffsetPoint(CornerRadius)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingTopDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength),
                            new TopSolidYOffsetPoint(CuttingLength)
                        )
                    };
                }
            }
        }
        //Spot
        public class SpotFaceMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "15"; }
            }

            public override string ToolType
            {
                get { return "Spot Face Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SpotFaceMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double OverLength
            {
                // _OverLength is a constant 0, so this never changes with tool data.
                get { return _OverLength; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // One Bottom offset, the same form as SideMill's.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };
                }
            }
        }
        //Counterbore
        public class CounterboringMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "17"; }
            }

            public override string ToolType
            {
                get { return "Counterboring Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "CounterboringMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Bottom at 0 and Top at CuttingLength with the same half diameter, identical
                    // in form to TSlotMill and DiscMill.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength),
                            new TopSolidYOffsetPoint(CuttingLength)
                        )
                    };
                }
            }
        }
        //Schaftfraeser mit radius
        public class CornerRoundingMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "18"; }
            }

            public override string ToolType
            {
                get { return "Corner Rounding Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "CornerRoundingMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                // CuttingDiameter is PartNG.DMNose here instead of Tools.DMC, so the offsets below
                // follow the part's diameter.
                get { return this.Tools.PartNG.DMNose; } //hier den Durchmesser nehmen
            }

            [TopSolidPublishingRealLength]
            public double CornerRadius
            {
                // Absolute value of Tools.CRadius; it is subtracted from the radius for Bottom and
                // used as Top's height.
                get { return _CornerRadius; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Bottom passes the radius reduced by the corner radius at 0, and Top passes
                    // the full radius at CornerRadius: DMNose 20 and CRadius 3 give 7 at 0 and 10
                    // at 3.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingDiameter / 2 - CornerRadius,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        ),
                        new TopSolidToolOffset(
                            "Top",
                            CuttingDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CornerRadius),
                            new TopSolidYOffsetPoint(CornerRadius)
                        )
                    };
                }
            }
        }
        //Senker
        public class ChamferMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "19"; }
            }

            public override string ToolType
            {
                get { return "Chamfer Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return _ClearanceAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                // When PartNG.MaskNr is 6 the top diameter comes from PartNG.DMC and the bottom
                // one from PartNG.CWidth; for any other mask they are Tools.Da and Tools.DMC.
                get { return Tools.PartNG.MaskNr == 6 ? Tools.PartNG.DMC : _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                get { return Tools.PartNG.MaskNr == 6 ? Tools.PartNG.CWidth : _CuttingBottomDiameter; }
            }

            [TopSolidPublishingRealAngle]
            public double CuttingAngle
            {
                get
                {
                    // Checked in order, and the first match wins. MaskNr 6 gives 90 minus half of
                    // PartNG.CArc (CArc 90 → 45); otherwise a positive CMainArc is returned as is
                    // (30 → 30); otherwise a CFreeArc strictly between 0 and 90 gives 90 minus it
                    // (60 → 30). Everything else, including a CFreeArc of 90 or more, gives 0.
                    if (Tools.PartNG.MaskNr == 6)
                        return 90 - Tools.PartNG.CArc / 2;
                    else if (Tools.PartNG.CMainArc > 0)
                        return Tools.PartNG.CMainArc;
                    else if (Tools.PartNG.CFreeArc > 0 && Tools.PartNG.CFreeArc < 90)
                        return 90 - Tools.PartNG.CFreeArc;

                    return 0;
                }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    var offsets = new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingBottomDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };

                    // Chamfer height from the radial difference and the angle in degrees: top 20,
                    // bottom 10 and angle 45 give 5 × tan(45°) = 5, so Top's plane and point sit
                    // at 5. An angle of 0 gives height 0 and puts Top level with Bottom.
                    double chamferHeight = (CuttingTopDiameter - CuttingBottomDiameter) / 2 * Math.Tan(CuttingAngle * (Math.PI / 180));
                    offsets.Add(
                            new TopSolidToolOffset(
                                "Top",
                                CuttingTopDiameter / 2,
                                0,
                                new TopSolidYOffsetPlane("Top Offset Plane", chamferHeight),
                                new TopSolidYOffsetPoint(chamferHeight)
                            )
                        );
                    return offsets;
                }
            }
        }

        public class ReverseChamferMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "20"; }
            }

            public override string ToolType
            {
                get { return "Reverse Chamfer Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ReverseChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return _ClearanceAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingWidth
            {
                // _CuttingWidth, computed from Tools.DMC and a neck diameter as in TSlotMill.
                get { return _CuttingWidth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                get { return _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                get { return _CuttingBottomDiameter; }
            }

            [TopSolidPublishingRealAngle]
            public double CuttingAngle
            {
                // 180 minus PartNG.CMainArc: CMainArc 120 publishes 60.
                get { return 180 - Tools.PartNG.CMainArc; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    var offsets = new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingBottomDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };

                    // Same formula as ChamferMill's with the diameters swapped: bottom 20, top 10
                    // and CMainArc 120 give 5 × tan(60°) ≈ 8.66 for Top's plane and point.
                    double chamferHeight = (CuttingBottomDiameter - CuttingTopDiameter) / 2 *
                                           Math.Tan(CuttingAngle * (Math.PI / 180));
                    offsets.Add(
                        new TopSolidToolOffset(
                            "Top",
                            CuttingTopDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", chamferHeight),
                            new TopSolidYOffsetPoint(chamferHeight)
                        )
                    );
                    return offsets;
                }
            }
        }

        public class DoubleChamferMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "21"; }
            }

            public override string ToolType
            {
                get { return "Double Chamfer Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "DoubleChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealAngle]
            public double ClearanceAngle
            {
                get { return _ClearanceAngle; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter
            {
                get { return _CuttingTopDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter
            {
                get { return _CuttingBottomDiameter; }
            }

            [TopSolidPublishingRealAngle]
            public double CuttingAngle
            {
                // The raw PartNG.CMainArc, with no conversion.
                get { return Tools.PartNG.CMainArc; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    var offsets = new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset(
                            "Bottom",
                            CuttingBottomDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Bottom Offset Plane", 0),
                            new TopSolidYOffsetPoint(0)
                        )
                    };

                    // Height of the lower chamfer from the part's DMNose and DMC and 90 minus
                    // CMainArc: DMNose 20, DMC 10 and CMainArc 45 give 5 / tan(45°) = 5.
                    var chamferHeight = (this.Tools.PartNG.DMNose - this.Tools.PartNG.DMC) / 2 / Math.Tan((90 - Tools.PartNG.CMainArc) * (Math.PI / 180));
                    // Height of the upper chamfer: PartNG.CLength minus the radial difference
                    // between DMNose and NeckDia times tan(CFreeArc − 90). CLength 15, NeckDia 10
                    // and CFreeArc 135 give 15 − 5 × 1 = 10.
                    var chamferHeight2 = Tools.PartNG.CLength - ((this.Tools.PartNG.DMNose - this.Tools.PartNG.NeckDia) / 2 * Math.Tan((Tools.PartNG.CFreeArc - 90) * (Math.PI / 180)));
                    // When the upper height is above the lower, both are published, as Bottom
                    // Center and Top Center (5 and 10 in the example); otherwise a single Center
                    // at the lower height is added. Either way the list starts with Bottom and
                    // ends with Top at CuttingLength, giving four or three offsets.
                    if (chamferHeight2 > chamferHeight)
                    {
                        offsets.Add(
                            new TopSolidToolOffset(
                                "Bottom Center",
                                CuttingTopDiameter / 2,
                                0,
                                new TopSolidYOffsetPlane("Bottom Center Offset Plane", chamferHeight),
                                new TopSolidYOffsetPoint(chamferHeight)
                            )
                        );
                        offsets.Add(
                            new TopSolidToolOffset(
                                "Top Center",
                                CuttingTopDiameter / 2,
                                0,
                                new TopSolidYOffsetPlane("Top Center Offset Plane", chamferHeight2),
                                new TopSolidYOffsetPoint(chamferHeight2)
                            )
                        );
                    }
                    else
                    {
                        offsets.Add(
                            new TopSolidToolOffset(
                                "Center",
                                CuttingTopDiameter / 2,
                                0,
                                new TopSolidYOffsetPlane("Center Offset Plane", chamferHeight),
                                new TopSolidYOffsetPoint(chamferHeight)
                            )
                        );
                    }
                    //End
                    offsets.Add(new TopSolidToolOffset(
                            "Top",
                            CuttingBottomDiameter / 2,
                            0,
                            new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength),
                            new TopSolidYOffsetPoint(CuttingLength)
                        )
                    );
                    return offsets;
                }
            }
        }

        /// <summary>
        /// Publishes CuttingWidth alongside diameter and cutting length, with a Bottom offset at 0
        /// and a Top offset at CuttingLength.
        /// </summary>
        public class DiscMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "22"; }
            }

            public override string ToolType
            {
                get { return "Disc Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "DiscMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingWidth
            {
                get { return _CuttingWidth; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                // DMC 63 and CLength 8 give planes at 0 and 8, each passing 31.5.
                get { return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, 0, new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength), new TopSolidYOffsetPoint(CuttingLength))
                    };
                }
            }
        }

        /// <summary>
        /// Carries separate top and bottom corner radii, but both read Tools.CRadius, so they
        /// always publish the same number.
        /// </summary>
        public class RadiusedStaggeredTeethMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "23"; }
            }

            public override string ToolType
            {
                get { return "Radiused Staggered Teeth Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "RadiusedStaggeredTeethMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingLength
            {
                get { return _CuttingLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingWidth
            {
                get { return _CuttingWidth; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadiusTop
            {
                get { return _CornerRadiusTop; }
            }

            [TopSolidPublishingRealLength]
            public double CornerRadiusBottom
            {
                get { return _CornerRadiusBottom; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // Three offsets: Bottom at 0 and Center at the bottom radius, both carrying
                    // the bottom radius, and Top at CuttingLength carrying the top radius. CRadius
                    // 1.5 and CLength 10 put the planes at 0, 1.5 and 10.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, CornerRadiusBottom, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0)),
                        new TopSolidToolOffset("Center", CuttingDiameter / 2, CornerRadiusBottom, new TopSolidYOffsetPlane("Center Offset Plane", CornerRadiusBottom), new TopSolidYOffsetPoint(CornerRadiusBottom)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, CornerRadiusTop, new TopSolidYOffsetPlane("Top Offset Plane", CuttingLength), new TopSolidYOffsetPoint(CuttingLength))
                    };
                }
            }
        }

        /// <summary>
        /// A reamer whose OverLength is derived from the sign of PartNG.ZNose and whose
        /// DepthReaming is chosen by _DepthReaming.
        /// </summary>
        public class ConstantReamer : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "25"; }
            }

            public override string ToolType
            {
                get { return "Constant Reamer"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                // Reamers namespace, which BoringBar uses as well.
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Reamers", "ConstantReamer");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double OverLength
            {
                get
                {
                    // Only a negative ZNose produces a length, taken as its magnitude: −2.5
                    // publishes 2.5, while 0 or 4 publish 0.
                    if (this.Tools.PartNG.ZNose < 0)
                    {
                        return Math.Abs(this.Tools.PartNG.ZNose);
                    }
                    else
                    {
                        return 0.0;
                    }
                }
            }

            [TopSolidPublishingRealLength]
            public double DepthReaming
            {
                // _DepthReaming prefers a positive PartNG.UseLength, then a positive
                // PartNG.ZConflict, then GetAdjValOrDefault; e.g. UseLength 0 and ZConflict 18
                // publish 18.
                get { return _DepthReaming; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0))
                    };
                }
            }
        }

        /// <summary>
        /// Unlike ConstantReamer, its DepthReaming always comes from the adjustment value, never
        /// from UseLength or ZConflict, and its origin frame is absolute.
        /// </summary>
        public class BoringBar : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "26"; }
            }

            public override string ToolType
            {
                get { return "Boring Bar"; }
            }

            /// <summary>
            /// Initialised with a new TopSolidFrameAbsolute instead of the _CuttingEdgeOrigin
            /// factory the other classes here use.
            /// </summary>
            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = new TopSolidFrameAbsolute();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Reamers", "BoringBar");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle
            {
                get { return _MaximumRampAngle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double OverLength
            {
                // Constant 0 through _OverLength.
                get { return _OverLength; }
            }

            [TopSolidPublishingRealLength]
            public double DepthReaming
            {
                //hier wird die Wirklänge nicht gelesen, sondern der Aufmaß-Versatz!
                get
                {
                    // For example, AdjZVal 12 publishes 12 whatever UseLength holds; with AdjZVal
                    // null, PartNG.ZInfluence is used.
                    return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get { return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0))
                    };
                }
            }
        }

        /// <summary>
        /// A tap published with its nominal diameter, norm, pitch and tapping depth; its OverLength
        /// is a cone height rather than a stored length.
        /// </summary>
        public class Tap : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "27"; }
            }

            public override string ToolType
            {
                get { return "Tap"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                // Taps namespace, shared with InternalThreadMill.
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Taps", "Tap");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingRealLength]
            public double OverLength
            {
                // Cone height from Tools.CArc over Tools.Dp via GetTipLength: CArc 120 and Dp 6
                // give 3 / tan(60°) ≈ 1.73, and CArc 0 gives 0.
                get { return GetTipLength(Tools.CArc, Tools.Dp); }
            }

            [TopSolidPublishingRealLength]
            public double FluteLength
            {
                get { return _FluteLength; }
            }

            [TopSolidPublishingRealLength]
            public double NominalDiameter
            {
                get { return _NominalDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double DepthTapping
            {
                // _DepthTapping skips UseLength: it takes a positive PartNG.ZConflict first, then
                // GetAdjValOrDefault.
                get { return _DepthTapping; }
            }

            [TopSolidPublishingText]
            public string Norm
            {
                // _Norm returns PartNG.Keyword unchanged.
                get { return _Norm; }
            }

            [TopSolidPublishingRealLength]
            public double Pitch
            {
                // _Pitch returns Tools.p unchanged, the same source the thread-turning tools use.
                get { return _Pitch; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                // The Bottom offset uses half the nominal diameter, which _NominalDiameter takes
                // from Tools.DMC.
                get { return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", NominalDiameter/2, 0, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0))
                    };
                }
            }
        }

        /// <summary>
        /// A thread mill whose tooth count along the thread is derived from the cutting length and
        /// PartNG.DMMin.
        /// </summary>
        public class InternalThreadMill : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "29"; }
            }

            public override string ToolType
            {
                get { return "Internal Thread Mill"; }
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = _CuttingEdgeOrigin();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Taps", "InternalThreadMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand
            {
                get { return _LeftHand; }
            }

            [TopSolidPublishingBoolean]
            public bool CoolantNozzle
            {
                get { return _CoolantNozzle; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth
            {
                get { return _NumberOfToolTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double CuttingDiameter
            {
                get { return _CuttingDiameter; }
            }

            [TopSolidPublishingInteger]
            public int NumberOfThreadTeeth
            {
                // _NumberOfThreadTeeth rounds CLength / PartNG.DMMin up: CLength 12 and DMMin 1.5
                // give 8, and DMMin 1.75 gives ceil(6.86) = 7. DMMin must be positive for a
                // meaningful count.
                get { return _NumberOfThreadTeeth; }
            }

            [TopSolidPublishingRealLength]
            public double DepthThreading
            {
                // Same cascade as ConstantReamer's DepthReaming: a positive UseLength, then a
                // positive ZConflict, then GetAdjValOrDefault.
                get { return _DepthThreading; }
            }

            [TopSolidPublishingRealLength]
            public double Pitch
            {
                get { return _Pitch; }
            }

            [TopSolidPublishingText]
            public string ThreadProfile
            {
                // _ThreadProfile returns PartNG.ISONorm unchanged.
                get { return _ThreadProfile; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get { return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidYOffsetPlane("Bottom Offset Plane", 0), new TopSolidYOffsetPoint(0))
                    };
                }
            }
        }
    
        /// <summary>
        /// A probe rather than a cutter. It overrides ToolShape, publishes a TouchOrigin frame
        /// instead of CuttingEdgeOrigin, and reads its diameter and length from the part after
        /// PartNG when one exists.
        /// </summary>
        public class BallTouch : MillingDrillingTool
        {
            public override string StyleId
            {
                get { return "30"; }
            }

            public override string ToolType
            {
                get { return "Ball Touch"; }
            }

            public BallTouch() : base()
            {
            }

            public override TopSolidFunction Function()
            {
                // Probes namespace, the only one in this file outside the cutter namespaces.
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Measures.Probes", "BallTouch");
            }

            /// <summary>
            /// Builds on the base ToolShape parsed from the DXF user model, then calls
            /// ConvertProbeShape on that same parser object and returns it.
            /// </summary>
            public override TopSolidToolShapeParser ToolShape()
            {
                // The probe shape is shifted by the negated probe work length.
                var parsedShape = base.ToolShape();
                // GetProbePart looks for the part whose position is one past PartNG's. With none,
                // the shift falls back to GetAdjValOrDefault of PartNG's AdjZVal and ZInfluence; a
                // probe part with UseLength 35 passes −35.
                var probePart = GetProbePart();
                parsedShape.ConvertProbeShape(-(probePart != null ? probePart.UseLength : GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence)));
                return parsedShape;
            }

            [TopSolidPublishingFrame]
            public TopSolidFrame TouchOrigin
            {
                get
                {
                    // A new frame on every read, at minus half the touch diameter along Y:
                    // TouchDiameter 6 gives (0, −3, 0).
                    return new TopSolidFrameDefined(new TopSolid.Kernel.Automating.Point3D(0, -(TouchDiameter / 2), 0));
                }
            }

            [TopSolidPublishingRealLength]
            public double TouchDiameter
            {
                // _TouchDiameter takes the probe part's DMC when GetProbePart finds one, otherwise
                // Tools.DMC.
                get { return _TouchDiameter; }
            }

            [TopSolidPublishingRealLength]
            public double WorkLength
            {
                // _WorkLength adds half the touch diameter to the probe length: UseLength 35 and
                // DMC 6 give 35 + 3 = 38.
                get { return _WorkLength; }
            }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    // One Center offset with every value 0.
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Center", 0, 0, new TopSolidYOffsetPlane("Center Offset Plane", 0), new TopSolidYOffsetPoint(0))
                    };
                }
            }
        }
    }
}
