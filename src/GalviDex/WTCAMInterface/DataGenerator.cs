/*
 * Turns tool records into typed TopSolidCAM tool descriptions and hands each one to a TopSolidCAM
 * connection. The abstract TopSolidCAMTool reads the record held in Tools through shared protected
 * getters. Each nested subclass chooses a style code, a TopSolid function path, a set of
 * attribute-tagged properties and its own offset list in CalcOffsets. DeclareCAMToolTypes
 * registers one instance of every subclass. generateExchangeFiles first builds shapes and waits
 * for them, then connects and checks version and state. For each row in WTTools it resolves a tool
 * type, loads the row with SetToolData, calls Start and finally disconnects; TwistDrill can also
 * split a stepped drill into one clone per step through getTools.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

using GalviDex.WTDXF2GEO;


namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// Connects TopSolidCAM to the IFDataGenerator base: the nested classes describe each supported
    /// tool style, and the overrides at the end supply the tool-type list, the exchange run and the
    /// fixed CAM identity values the base class asks for.
    /// </summary>
    public class DataGenerator : IFDataGenerator
    {
        /// <summary>
        /// Passed to CheckTopSolidVersion before any tool is sent; if that check fails,
        /// generateExchangeFiles connects and disconnects again without starting a single tool.
        /// </summary>
        private const int RequiredTopSolidVersion = 709000000;

        /// <summary>
        /// Base of every tool type in this file. All its protected getters read the record in
        /// Tools, so a subclass only yields values from a row after SetToolData has loaded one,
        /// which generateExchangeFiles does right before cam.Start.
        /// </summary>
        public abstract class TopSolidCAMTool : DataGenerator.CAMTool
        {
            /// <summary>
            /// Each subclass returns a TopSolidFunction built from a dotted path and a class name;
            /// the path groups the type under drills, mills, reamers, taps or probes.
            /// </summary>
            public abstract TopSolidFunction Function();
            public TopSolidCAMTool()
            {
            }
            /// <summary>
            /// Returns the same record object that every protected getter below reads.
            /// </summary>
            public toolDataContainer ToolAssemblyData                { get { return Tools; } }
            /// <summary>
            /// Goes through Convert.ToInt32, so the record's Nr must be convertible to an int,
            /// otherwise this getter throws.
            /// </summary>
            public int ToolID                                        { get { return Convert.ToInt32(Tools.Nr); } } 
            /// <summary>
            /// Joins ID, Descript and Design with single spaces, so values A, B and C give "A B C";
            /// an empty middle field leaves two spaces in a row.
            /// </summary>
            public string Description                                { get { return String.Format("{0} {1} {2}", Tools.ID, Tools.Descript, Tools.Design); } }

            /// <summary>
            /// Default is an empty list; every subclass in this file overrides it. A new list is
            /// built on each read, so changes to a returned list never reach later reads.
            /// </summary>
            public virtual List<TopSolidToolOffset> CalcOffsets { get { return new List<TopSolidToolOffset>(); } }

            /// <summary>
            /// Loads the tool outline from a DXF file named after the record's ID under
            /// IFDataGenerator.UserModelsPath, converts it with DXF2GEO and wraps the entities in a
            /// parser. BallTouch calls this and then reshapes the result for a probe.
            /// </summary>
            public virtual TopSolidToolShapeParser ToolShape()
            {
                // The path is UserModelsPath plus ID plus ".dxf"; the second argument is passed to
                // ConvertToGEOEntities unchanged.
                var entities = DXF2GEO.ConvertToGEOEntities(Path.Combine(IFDataGenerator.UserModelsPath, ToolAssemblyData.ID + ".dxf"), 0.001);
                return new TopSolidToolShapeParser(entities);
            }

            /// <summary>
            /// Axial length of a conical point with the given included angle in degrees on the
            /// given diameter: (diameter / 2) / tan(angle / 2). For 118 and 10 this is 5 / tan 59°
            /// ≈ 3.00; for 90 and 10 it is 5 / tan 45° = 5.
            /// </summary>
            protected double GetTipLength(double angle, double diameter)
            {
                // 0 and 180 return 0 before the division. At 180 the half angle is 90, whose
                // tangent would make the result a tiny leftover instead of a clean 0, and at 0 the
                // tangent is 0 and the division would give infinity.
                if((angle == 0)||(angle == 180))
                    return 0;
                else
                    return diameter / 2 / Math.Tan(angle / 2 * Math.PI / 180);
            }
            #region Shared attribute getters
            
            /// <summary>
            /// True only when Sense equals 3; any other value gives false.
            /// </summary>
            protected bool _LeftHand                    { get { return Tools.Sense == 3 ? true : false; } }
            /// <summary>
            /// The shared getters from here on map record fields to the published values each
            /// subclass exposes; subclasses that need a different source read PartNG or the record
            /// directly instead of using these.
            /// </summary>
            protected bool _CoolantNozzle               { get { return Tools.Coolent; } }
            protected int  _NumberOfToolTeeth           { get { return Tools.Teeth; } }
            protected double _CuttingDiameter           { get { return Tools.DMC; } }
            protected double _CuttingLength             { get { return Tools.CLength; } }
            /// <summary>
            /// Reads CLength just like _CuttingLength, so a tool publishing both FluteLength and
            /// CuttingLength always shows the same value for each.
            /// </summary>
            protected double _FluteLength               { get { return Tools.CLength; } }
            protected double _TipAngle                  { get { return Tools.CArc; } }
            /// <summary>
            /// Fixed at 90 for every type that publishes MaximumRampAngle, not read from the
            /// record.
            /// </summary>
            protected double _MaximumRampAngle          { get { return 90; } }
            /// <summary>
            /// DepthDrilling for CenterDrill comes from Tools.La through this getter.
            /// </summary>
            protected double _DepthDrilling             { get { return Tools.La; } }
            /// <summary>
            /// Top and bottom diameters come from different record fields, Da for the top and DMC
            /// for the bottom, which is what lets the conic and chamfer types publish two distinct
            /// diameters.
            /// </summary>
            protected double _CuttingTopDiameter        { get { return Tools.Da; } }
            /// <summary>
            /// Same field as _CuttingDiameter and _NominalDiameter, so the bottom diameter always
            /// equals the main diameter DMC.
            /// </summary>
            protected double _CuttingBottomDiameter     { get { return Tools.DMC; } }
            /// <summary>
            /// Fixed at 0; SpotFaceMill and BoringBar publish this value.
            /// </summary>
            protected double _OverLength                { get { return 0; } }
            /// <summary>
            /// Math.Abs turns a negative CRadius into a positive radius; _CornerRadiusTop and
            /// _CornerRadiusBottom below read CRadius without it.
            /// </summary>
            protected double _CornerRadius              { get { return Math.Abs(Tools.CRadius); } }
            protected double _CuttingAngle  
            {       get {
                        if(Tools.CArc != 0)
                            return Tools.CArc;
                        else if(Tools.v2 > 0)
                            return 180 - 2 * Tools.v2;
                        else return 0;
                     }
            }
            /// <summary>
            /// Half the difference between DMC and a smaller reference diameter, taken first from
            /// PartNG.NeckDia, then from PartNG.DMConflict, then from the first later part in
            /// Tools.Parts with a positive DMC. Example: DMC 20 and NeckDia 12 give (20 - 12) / 2 =
            /// 4.
            /// </summary>
            protected double _CuttingWidth
            {
                get
                {
                    double cw = 0;
                    if (Tools.PartNG.NeckDia > 0)
                        cw = Tools.PartNG.NeckDia;
                    else if (Tools.PartNG.DMConflict > 0)
                        cw = Tools.PartNG.DMConflict;
                    else
                    {
                        // Finds PartNG in the linked list so the search can continue from the part
                        // that follows it.
                        LinkedListNode<Part> p = Tools.Parts.Find(Tools.PartNG);
                        p = p.Next;

                        // Walks forward until a part with a positive DMC appears; if none does, cw
                        // stays 0 and the result is DMC / 2, so DMC 20 gives 10.
                        while (p != null)
                        {
                            if (p.Value.DMC > 0)
                            {
                                cw = p.Value.DMC;
                                break;
                            }

                            p = p.Next;
                        }
                    }

                    return (Tools.DMC - cw) / 2;
                }
            }
            /// <summary>
            /// Read from PartNG rather than from the record's top level, unlike most getters above.
            /// </summary>
            protected double _ClearanceAngle            { get { return Tools.PartNG.CFreeArc; } }
            /// <summary>
            /// Top and bottom corner radii both read the same signed CRadius, so they are always
            /// equal to each other.
            /// </summary>
            protected double _CornerRadiusTop           { get { return Tools.CRadius; } }
            protected double _CornerRadiusBottom        { get { return Tools.CRadius; } }

            /// <summary>
            /// Priority order: PartNG.UseLength when positive, else PartNG.ZConflict when positive,
            /// else the adjustment value through GetAdjValOrDefault with ZInfluence as fallback.
            /// UseLength 0 and ZConflict 12 give 12.
            /// </summary>
            protected double _DepthReaming 
            { 
                get 
                { 
                    if (Tools.PartNG.UseLength > 0)
                        return Tools.PartNG.UseLength;
                    else if (Tools.PartNG.ZConflict > 0)
                        return Tools.PartNG.ZConflict;
                    else
                        return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                } 
            }
            /// <summary>
            /// Tap publishes this as NominalDiameter and also uses half of it for its Bottom
            /// offset.
            /// </summary>
            protected double _NominalDiameter           { get { return Tools.DMC; } }
            /// <summary>
            /// Like _DepthReaming but without the UseLength step: ZConflict when positive,
            /// otherwise the adjusted Z value.
            /// </summary>
            protected double _DepthTapping
            {
                get
                {
                    if (Tools.PartNG.ZConflict > 0)
                        return Tools.PartNG.ZConflict;
                    else
                        return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                }
            }
            /// <summary>
            /// Same three-step priority as _DepthReaming: UseLength, then ZConflict, then the
            /// adjusted Z value.
            /// </summary>
            protected double _DepthThreading
            {
                get
                {
                    if (Tools.PartNG.UseLength > 0)
                        return Tools.PartNG.UseLength;
                    else if (Tools.PartNG.ZConflict > 0)
                        return Tools.PartNG.ZConflict;
                    else
                        return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                }
            }

            /// <summary>
            /// Both text values come from PartNG; Tap publishes Keyword as Norm and
            /// InternalThreadMill publishes ISONorm as ThreadProfile.
            /// </summary>
            protected string _Norm                      { get { return Tools.PartNG.Keyword; } }
            protected string _ThreadProfile             { get { return Tools.PartNG.ISONorm; } }
            /// <summary>
            /// Returns Tools.p as it is; Tap and InternalThreadMill publish it as Pitch.
            /// </summary>
            protected double _Pitch                     { get { return Tools.p; } }
            /// <summary>
            /// Rounded up so a partial tooth still counts: CLength 10 over DMMin 1.5 is 6.67,
            /// giving 7. The double result is cast to int after rounding.
            /// </summary>
            protected int    _NumberOfThreadTeeth       { get { return (int)Math.Ceiling(Tools.CLength / Tools.PartNG.DMMin); } }
            /// <summary>
            /// Diameter of the part right after PartNG, found by GetProbePart, or the record's DMC
            /// when no such part exists.
            /// </summary>
            protected double _TouchDiameter
            {
                get
                {
                    Part probePart = GetProbePart();
                    if (probePart != null)
                        return probePart.DMC;
                    else
                        return Tools.DMC;
                }
            }
            /// <summary>
            /// The probe part's UseLength, or the adjusted Z value when there is no probe part,
            /// plus half the touch diameter. UseLength 50 with a touch diameter of 6 gives 50 + 3 =
            /// 53.
            /// </summary>
            protected double _WorkLength
            {
                get
                {
                    Part probePart = GetProbePart();
                    return (probePart == null ? GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence) : probePart.UseLength ) + _TouchDiameter / 2;
                }
            }
            /// <summary>
            /// Picks the part whose ToolPart.Pos is one past PartNG's position. SingleOrDefault
            /// returns null when no part matches and throws InvalidOperationException when more
            /// than one does.
            /// </summary>
            protected Part GetProbePart()
            {
                return Tools.Parts.SingleOrDefault(p => p.ToolPart.Pos == Tools.PartNG.ToolPart.Pos + 1);
            }
            #endregion
        }

        // ************************* Drills ********************
        #region Drills

        public class SpottingDrill : TopSolidCAMTool
        {
            /// <summary>
            /// Each class here returns its own style code string, and no two classes in this file
            /// share one.
            /// </summary>
            public override string StyleId   { get { return "01"; } }
            public override string ToolType  { get { return "Spotting Drill"; } }

            /// <summary>
            /// An absolute frame published for this type; among the types here only TwistDrill
            /// replaces its frame on step clones, and BallTouch publishes TouchOrigin instead.
            /// </summary>
            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            /// <summary>
            /// The function path and class name returned here place this type under the drills
            /// group.
            /// </summary>
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "SpottingDrill");
            }

            /// <summary>
            /// The publishing attributes mark which properties are published and as what kind of
            /// value: boolean, integer, real length, real angle, text or frame.
            /// </summary>
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingInteger]
            public int  NumberOfToolTeeth             { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealAngle]
            public double TipAngle                    { get { return _TipAngle; } }
            /// <summary>
            /// Not tagged for publishing; it only positions the Top offset. A 118 tip angle on a 10
            /// diameter gives about 3.00.
            /// </summary>
            public double TipLength { get { return GetTipLength(TipAngle, CuttingDiameter); } }

            /// <summary>
            /// Two offsets: Tip at axial 0, and Top at TipLength with half the cutting diameter as
            /// its third argument. With the example above, Top sits about 3.00 along the axis.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    List<TopSolidToolOffset> offsetList = new List<TopSolidToolOffset>();
                    TopSolidToolOffset offset = new TopSolidToolOffset();


                    offset = new TopSolidToolOffset("Tip", 0, 0, new TopSolidPlane("Tip Offset Plane", 0), new TopSolidPoint(0));
                    offsetList.Add(offset);

                    offset = new TopSolidToolOffset("Top", 0, CuttingDiameter / 2, new TopSolidPlane("Top Offset Plane", 0), new TopSolidPoint(TipLength));
                    offsetList.Add(offset);

                    return offsetList;
                }
            }
        }

        /// <summary>
        /// Center drill: a pilot point on the bottom diameter and a wider body whose taper uses a
        /// separate angle, so the offsets below place two cone ends.
        /// </summary>
        public class CenterDrill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "02"; } }
            public override string ToolType { get { return "Center Drill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "CenterDrill");
            }
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingInteger]
            public int  NumberOfToolTeeth             { get { return _NumberOfToolTeeth; } }
            /// <summary>
            /// Taken from PartNG.CFreeArc rather than the shared _TipAngle, which reads Tools.CArc;
            /// the bottom point offset below uses PartNG.CArc, so the two cones can have different
            /// angles.
            /// </summary>
            [TopSolidPublishingRealAngle]
            public double TipAngle                    { get { return Tools.PartNG.CFreeArc; } }
            [TopSolidPublishingRealLength]
            public double DepthDrilling               { get { return _DepthDrilling; } }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return _CuttingTopDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return _CuttingBottomDiameter; } }

            /// <summary>
            /// Four offsets along the axis: Tip at 0, Bottom Center at the point length of
            /// PartNG.CArc over the bottom diameter, Top Center at DepthDrilling, and Top at
            /// DepthDrilling plus the extra point length the top diameter adds over the bottom one.
            /// DepthDrilling 5, TipAngle 90, top 10 and bottom 4 give Top at 5 + 5 - 2 = 8.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Tip", 0, 0, new TopSolidPlane("Tip Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Bottom Center", 0, Tools.DMC / 2, new TopSolidPlane("Bottom Center Offset Plane", 0), new TopSolidPoint(GetTipLength(Tools.PartNG.CArc, CuttingBottomDiameter))),
                        new TopSolidToolOffset("Top Center", 0, Tools.DMC / 2, new TopSolidPlane("Top Center Offset Plane", 0), new TopSolidPoint(DepthDrilling)),
                        new TopSolidToolOffset("Top", 0, Tools.Da / 2, new TopSolidPlane("Top Offset Plane", 0), new TopSolidPoint(DepthDrilling + GetTipLength(TipAngle, CuttingTopDiameter) - GetTipLength(TipAngle, CuttingBottomDiameter)))
                    };
                }
            }
        }
        /// <summary>
        /// Unlike the other types, its lengths and angle are plain settable properties, because
        /// getTools writes them on each clone per step instead of reading the record on every
        /// access.
        /// </summary>
        public class TwistDrill : TopSolidCAMTool, IMultiTool
        {
            /// <summary>
            /// Step number, 1 for the first step; CalcOffsets appends it to the plane names so each
            /// step's planes get distinct names.
            /// </summary>
            private int Nr;
            /// <summary>
            /// Axial position of this step's Top offset, set by getTools from the step's point
            /// length and the running offset.
            /// </summary>
            private double TopPointY;

            public override string StyleId  { get { return "03"; } }
            public override string ToolType { get { return "Twist Drill"; } }

            /// <summary>
            /// Declared as the base TopSolidFrame so getTools can assign a TopSolidFrameDefined to
            /// the neck and main steps.
            /// </summary>
            [TopSolidPublishingFrame]
            public TopSolidFrame CuttingEdgeOrigin = new TopSolidFrameAbsolute();

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Drills", "TwistDrill");
            }
            
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingInteger]
            public int  NumberOfToolTeeth             { get { return _NumberOfToolTeeth; } }
            /// <summary>
            /// getTools sets these five values on every clone it returns.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double DepthDrilling               { get; set; }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get; set; }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get; set; }
            [TopSolidPublishingRealAngle]
            public double TipAngle                    { get; set; }
            [TopSolidPublishingRealLength]
            public double OverLength                  { get; set; } 
            /// <summary>
            /// Recomputed from the current TipAngle and CuttingDiameter, so it has to be read after
            /// both are set, which getTools does before using it for TopPointY.
            /// </summary>
            public double TipLength                   { get { return GetTipLength(TipAngle, CuttingDiameter); } }
            /// <summary>
            /// Splits the drill into one to three TwistDrill clones along the axis. With a positive
            /// PartNG.CFreeArc the first step uses the nose values and a second step follows; a
            /// positive CMainArc adds a third step. Otherwise a single drill built from the shared
            /// getters is returned. OffsetTemp carries the running axial length so each step starts
            /// where the one before it ends.
            /// </summary>
            public List<TopSolidCAMTool> getTools()
            {
                List<TopSolidCAMTool> tools = new List<TopSolidCAMTool>();

                // Running axial length of the steps added so far; each next step's OverLength and
                // TopPointY are measured from it.
                double OffsetTemp = 0.0;
                TwistDrill td;
                // Always the step added last; its CuttingDiameter gives the part of the next
                // step's cone that overlaps the step before it.
                TwistDrill tdFirst;
                if (Tools.PartNG.CFreeArc > 0)
                {
                    // First step: PartNG.DMC with the CArc point, spanning ZNose. ZNose 5, CArc
                    // 118 and DMC 6 give DepthDrilling 5 and TopPointY = 3 / tan 59° ≈ 1.80.
                    td = (TwistDrill)Clone();
                    td.FluteLength = Tools.PartNG.ZNose;
                    td.TipAngle = Tools.PartNG.CArc;
                    td.CuttingDiameter = Tools.PartNG.DMC;
                    td.DepthDrilling = Tools.PartNG.ZNose;
                    td.OverLength = 0;
                    td.TopPointY = td.TipLength;
                    td.Nr = 1;


                    tdFirst = td;
                    // In the example OffsetTemp becomes 5, where the first step ends.
                    OffsetTemp += td.DepthDrilling;
                    tools.Add(td);

                    // A positive CMainArc means a third step follows the neck, so the neck ends at
                    // UseLength instead of at CLength.
                    if (Tools.PartNG.CMainArc > 0)
                    {
                        TwistDrill tdNeck = (TwistDrill)Clone();
                        tdNeck.CuttingDiameter = Tools.PartNG.DMNose;
                        tdNeck.TipAngle = Tools.PartNG.CFreeArc; 
                        // Length from ZNose to UseLength plus the point length of the neck angle
                        // over the first step's diameter, because that much of the neck cone lies
                        // below the step boundary.
                        tdNeck.FluteLength = (Tools.PartNG.UseLength - Tools.PartNG.ZNose) + GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter);
                        tdNeck.DepthDrilling = (Tools.PartNG.UseLength - Tools.PartNG.ZNose) + GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter);
                        // The neck starts that same point length before OffsetTemp; the defined
                        // frame on the next line puts its cutting edge origin there.
                        tdNeck.OverLength = (OffsetTemp - GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter));
                        tdNeck.CuttingEdgeOrigin = new TopSolidFrameDefined(tdNeck.OverLength);
                        // Point length of the full neck cone minus the part that overlaps the
                        // first step, shifted up by OffsetTemp.
                        tdNeck.TopPointY = (tdNeck.TipLength - GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter)) + OffsetTemp;
                        // Has to come after OverLength and TopPointY, which need OffsetTemp as it
                        // stood at the end of the first step only.
                        OffsetTemp += tdNeck.DepthDrilling;
                        tdNeck.Nr = 2;
                        // The main step is sized against the neck, so tdFirst moves on to the neck
                        // before the main step is built.
                        tdFirst = tdNeck;
                        tools.Add(tdNeck);

                        TwistDrill tdMain = (TwistDrill)Clone();
                        // NeckDia when positive, otherwise DMConflict.
                        tdMain.CuttingDiameter = Tools.PartNG.NeckDia > 0 ? Tools.PartNG.NeckDia : Tools.PartNG.DMConflict;
                        tdMain.TipAngle = Tools.PartNG.CMainArc;
                        // Spans UseLength to CLength plus the main cone's point length over the
                        // neck diameter, mirroring the neck step.
                        tdMain.FluteLength = (Tools.PartNG.CLength - Tools.PartNG.UseLength) + GetTipLength(tdMain.TipAngle, tdFirst.CuttingDiameter);
                        tdMain.DepthDrilling = (Tools.PartNG.CLength - Tools.PartNG.UseLength) + GetTipLength(tdMain.TipAngle, tdFirst.CuttingDiameter);
                        tdMain.OverLength = OffsetTemp - GetTipLength(tdMain.TipAngle, tdFirst.CuttingDiameter);
                        tdMain.TopPointY = (tdMain.TipLength - GetTipLength(tdMain.TipAngle, tdFirst.CuttingDiameter)) + OffsetTemp;
                        tdMain.CuttingEdgeOrigin = new TopSolidFrameDefined(tdMain.OverLength);
                        // Two steps were added before this one, so the main step gets 3.
                        tdMain.Nr = tools.Count + 1;
                        tools.Add(tdMain);
                    }
                    else
                    {
                        // Two-step case: the neck runs from ZNose to CLength. After the 5 / 6 /
                        // 118 first step, CLength 20, DMNose 10 and CFreeArc 90 give an overlap of
                        // 3 / tan 45° = 3, FluteLength 15 + 3 = 18, OverLength 5 - 3 = 2 and
                        // TopPointY (5 - 3) + 5 = 7.
                        TwistDrill tdNeck = (TwistDrill)Clone();
                        tdNeck.CuttingDiameter = Tools.PartNG.DMNose;
                        tdNeck.TipAngle = Tools.PartNG.CFreeArc;
                        tdNeck.FluteLength = (Tools.PartNG.CLength - Tools.PartNG.ZNose) + GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter);
                        tdNeck.DepthDrilling = (Tools.PartNG.CLength - Tools.PartNG.ZNose) + GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter);
                        tdNeck.OverLength = OffsetTemp - GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter);
                        tdNeck.CuttingEdgeOrigin = new TopSolidFrameDefined(tdNeck.OverLength);
                        tdNeck.TopPointY = (tdNeck.TipLength - GetTipLength(tdNeck.TipAngle, tdFirst.CuttingDiameter)) + OffsetTemp;
                        tdNeck.Nr = 2;
                        tdFirst = tdNeck;
                        tools.Add(tdNeck);
                    }
                }
                else
                {
                    // Single-step case: values come from the shared getters, and DepthDrilling
                    // comes from the adjusted Z value with ZInfluence as fallback.
                    TwistDrill tdNoNeck = (TwistDrill)Clone();
                    tdNoNeck.FluteLength = _FluteLength;
                    tdNoNeck.TipAngle = _TipAngle;
                    tdNoNeck.CuttingDiameter = _CuttingDiameter;
                    tdNoNeck.DepthDrilling = GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence);
                    tdNoNeck.OverLength = 0;
                    tdNoNeck.FluteLength = Tools.PartNG.CLength;
                    // No earlier step shifts this one, so its top point sits at the full point
                    // length.
                    tdNoNeck.TopPointY = tdNoNeck.TipLength;
                    tdNoNeck.Nr = 1;
                    tdFirst = tdNoNeck;
                    tools.Add(tdNoNeck);
                }

                return tools;
            }

            /// <summary>
            /// Both planes sit at OverLength, where the step starts; Tip is at OverLength and Top
            /// at TopPointY. For the single drill and for the first step OverLength is 0, so Tip is
            /// at 0.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Tip", 0, 0, new TopSolidPlane("Tip Offset Plane " + Nr, OverLength), new TopSolidPoint(OverLength)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, 0, new TopSolidPlane("Top Offset Plane " + Nr, OverLength), new TopSolidPoint(TopPointY))
                    };
                }
            }
        }
        #endregion
        #region Mills
        /// <summary>
        /// Face mill: the corner radius and cutting angle come from PartNG, not from the shared
        /// getters.
        /// </summary>
        public class FaceMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "06"; } }
            public override string ToolType { get { return "Face Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "FaceMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingInteger]
            public int  NumberOfToolTeeth             { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle ; } }
            /// <summary>
            /// Absolute value of PartNG.CRadius, so -2 gives 2 and 0 gives 0; this reads PartNG,
            /// not the Tools.CRadius used by _CornerRadius.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double CornerRadius                { get { if (Math.Abs(Tools.PartNG.CRadius) > 0) return Math.Abs(Tools.PartNG.CRadius); else return 0; } }
            /// <summary>
            /// CMainArc passes through only when below 90; 90 and above publish 0.
            /// </summary>
            [TopSolidPublishingRealAngle]
            public double CuttingAngle                { get { if (Tools.PartNG.CMainArc < 90) return Tools.PartNG.CMainArc; else return 0; } }
               
            /// <summary>
            /// One Bottom offset at axial 0 with half the diameter and the corner radius.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, (CornerRadius == 0) ? 0 : CornerRadius, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        /// <summary>
        /// Publishes the same shared getters and the same single Bottom offset as SlotMill; only
        /// the style code, the type text and the function name differ.
        /// </summary>
        public class SideMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "07"; } }
            public override string ToolType { get { return "Side Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SideMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }

            /// <summary>
            /// Single Bottom offset at axial 0 with half the diameter.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        public class SlotMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "08"; } }
            public override string ToolType { get { return "Slot Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SlotMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }

            /// <summary>
            /// Single Bottom offset at axial 0 with half the diameter, as for SideMill.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        /// <summary>
        /// T-slot mill: adds CuttingWidth from _CuttingWidth and a second offset at the top of the
        /// cutting length.
        /// </summary>
        public class TSlotMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "09"; } }
            public override string ToolType { get { return "T Slot Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "TSlotMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            /// <summary>
            /// Half the step from DMC down to the neck diameter or the diameter of the next part;
            /// DMC 20 and NeckDia 12 give 4.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double CuttingWidth                { get { return _CuttingWidth; } }

            /// <summary>
            /// Bottom at axial 0 and Top at CuttingLength, both with half the cutting diameter.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        /// <summary>
        /// Radiused mill: the corner radius is unsigned through _CornerRadius and also sets the
        /// Center height.
        /// </summary>
        public class RadiusedMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "10"; } }
            public override string ToolType { get { return "Radiused Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "RadiusedMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double CornerRadius                { get { return _CornerRadius; } }

            /// <summary>
            /// Center sits one corner radius above Bottom: CornerRadius 2 puts both its plane and
            /// its point at 2.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, CornerRadius, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", CuttingDiameter / 2, CornerRadius, new TopSolidPlane("Center Offset Plane", CornerRadius), new TopSolidPoint(CornerRadius))
                    };
                }
            }
        }
        /// <summary>
        /// Ball nose mill: no separate radius is published, half the cutting diameter serves as the
        /// radius.
        /// </summary>
        public class BallNoseMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "11"; } }
            public override string ToolType { get { return "Ball Nose Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
            
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "BallNoseMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }

            /// <summary>
            /// The radius is half the diameter, so Center sits half a diameter up the axis: a
            /// diameter of 10 puts Center at 5.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, CuttingDiameter / 2, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", CuttingDiameter / 2, CuttingDiameter / 2, new TopSolidPlane("Center Offset Plane", CuttingDiameter / 2), new TopSolidPoint(CuttingDiameter / 2))
                    };
                }
            }
        }
        /// <summary>
        /// Lollipop mill: same published values and the same two offsets as BallNoseMill.
        /// </summary>
        public class LollipopMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "12"; } }
            public override string ToolType { get { return "Lollipop Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "LollipopMill");
            }
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }

            /// <summary>
            /// A diameter of 10 puts Center at 5, exactly as for BallNoseMill.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, CuttingDiameter / 2, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", CuttingDiameter / 2, CuttingDiameter / 2, new TopSolidPlane("Center Offset Plane", CuttingDiameter / 2), new TopSolidPoint(CuttingDiameter / 2))
                    };
                }
            }
        }
        /// <summary>
        /// Conic nose mill: publishes distinct top and bottom diameters from Da and DMC plus the
        /// clearance angle from PartNG.
        /// </summary>
        public class ConicNoseMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "13"; } }
            public override string ToolType { get { return "Conic Nose Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ConicNoseMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double ClearanceAngle              { get { return _ClearanceAngle; } }
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return _CuttingTopDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return _CuttingBottomDiameter; } }

            /// <summary>
            /// Bottom takes half the bottom diameter at 0 and Top half the top diameter at
            /// CuttingLength, the two ends of the cone.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingBottomDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingTopDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        /// <summary>
        /// Conic ball nose mill: combines the cone of ConicNoseMill with a corner radius at its
        /// bottom.
        /// </summary>
        public class ConicBallNoseMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "14"; } }
            public override string ToolType { get { return "Conic Nose Ball Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ConicNoseBallMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double ClearanceAngle              { get { return _ClearanceAngle; } }
            [TopSolidPublishingRealLength]
            public double CornerRadius                { get { return _CornerRadius; } }
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return _CuttingTopDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return _CuttingBottomDiameter; } }

            /// <summary>
            /// Three offsets: Bottom at 0, Center one CornerRadius up, Top at CuttingLength. The
            /// first two take CornerRadius and half the bottom diameter; Top takes half the top
            /// diameter.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CornerRadius, CuttingBottomDiameter / 2, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", CornerRadius, CuttingBottomDiameter / 2, new TopSolidPlane("Center Offset Plane", CornerRadius), new TopSolidPoint(CornerRadius)),
                        new TopSolidToolOffset("Top", CuttingTopDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        /// <summary>
        /// Spot face mill: same single Bottom offset as SideMill, plus the fixed OverLength of 0.
        /// </summary>
        public class SpotFaceMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "15"; } }
            public override string ToolType { get { return "Spot Face Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "SpotFaceMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double OverLength                  { get { return _OverLength; } }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        /// <summary>
        /// Counterboring mill: offsets at 0 and at CuttingLength, both with half the cutting
        /// diameter.
        /// </summary>
        public class CounterboringMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "17"; } }
            public override string ToolType { get { return "Counterboring Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "CounterboringMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        /// <summary>
        /// Corner rounding mill: the diameter comes from PartNG.DMNose, and the Center offset is
        /// moved in radially by the radius.
        /// </summary>
        public class CornerRoundingMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "18"; } }
            public override string ToolType { get { return "Corner Rounding Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "CornerRoundingMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            /// <summary>
            /// Read from PartNG.DMNose rather than DMC, so the offsets below follow the nose
            /// diameter.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return Tools.PartNG.DMNose; } }
            [TopSolidPublishingRealLength]
            public double CornerRadius                { get { return _CornerRadius; } }

            /// <summary>
            /// Center is pulled in radially and raised axially by the corner radius: DMNose 20 and
            /// radius 3 give Center at radial 10 - 3 = 7 and axial 3.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", (CuttingDiameter / 2) - CornerRadius, 0, new TopSolidPlane("Center Offset Plane", CornerRadius), new TopSolidPoint(CornerRadius))
                    };
                }
            }
        }
        /// <summary>
        /// Chamfer mill: both diameters and the angle come from PartNG, and the Top height follows
        /// from the chamfer cone.
        /// </summary>
        public class ChamferMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "19"; } }
            public override string ToolType { get { return "Chamfer Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
         
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double ClearanceAngle              { get { return _ClearanceAngle; } }
            /// <summary>
            /// Top diameter is PartNG.DMC, and the bottom diameter on the next property is
            /// PartNG.CWidth.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return Tools.PartNG.DMC; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return Tools.PartNG.CWidth; } }
            /// <summary>
            /// Half the supplement of CArc: CArc 90 gives (180 - 90) / 2 = 45, and CArc 120 gives
            /// 30.
            /// </summary>
            [TopSolidPublishingRealAngle]
            public double CuttingAngle                { get { return (180 - Tools.PartNG.CArc)/2; } }

            /// <summary>
            /// Top sits at the axial height of the cone between the two diameters: (top - bottom) /
            /// 2 / tan(CArc / 2). Top 12, bottom 2 and CArc 90 give 5 / tan 45° = 5 for both the
            /// plane and the point.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingBottomDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingTopDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", (CuttingTopDiameter - CuttingBottomDiameter) / 2 / Math.Tan(Tools.PartNG.CArc / 2 * Math.PI / 180)), new TopSolidPoint((CuttingTopDiameter - CuttingBottomDiameter) / 2 / Math.Tan(Tools.PartNG.CArc / 2 * Math.PI / 180)))
                    };
                }
            }
        }
        /// <summary>
        /// Reverse chamfer mill: the cone widens toward the bottom, so the Top height comes from
        /// bottom minus top diameter.
        /// </summary>
        public class ReverseChamferMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "20"; } }
            public override string ToolType { get { return "Reverse Chamfer Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "ReverseChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double ClearanceAngle              { get { return _ClearanceAngle; } }
            [TopSolidPublishingRealLength]
            public double CuttingWidth                { get { return _CuttingWidth; } }
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return _CuttingTopDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return _CuttingBottomDiameter; } }
            /// <summary>
            /// 180 minus PartNG.CMainArc: CMainArc 135 gives 45.
            /// </summary>
            [TopSolidPublishingRealAngle]
            public double CuttingAngle                { get { return (180- Tools.PartNG.CMainArc); } }

            /// <summary>
            /// Top height is (bottom - top) / 2 * tan(CuttingAngle): bottom 12, top 4 and angle 45
            /// give 4 * 1 = 4 for both the plane and the point.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingBottomDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingTopDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", (CuttingBottomDiameter - CuttingTopDiameter) / 2 * Math.Tan(CuttingAngle * (Math.PI / 180))), new TopSolidPoint((CuttingBottomDiameter - CuttingTopDiameter) / 2 * Math.Tan(CuttingAngle * (Math.PI / 180))))
                    };
                }
            }
        }
        /// <summary>
        /// Double chamfer mill: two cones whose heights decide whether one or two center offsets
        /// are published.
        /// </summary>
        public class DoubleChamferMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "21"; } }
            public override string ToolType { get { return "Double Chamfer Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "DoubleChamferMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealAngle]
            public double ClearanceAngle              { get { return _ClearanceAngle; } }
            [TopSolidPublishingRealLength]
            public double CuttingTopDiameter          { get { return _CuttingTopDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingBottomDiameter       { get { return _CuttingBottomDiameter; } }
            /// <summary>
            /// PartNG.CMainArc published as it is.
            /// </summary>
            [TopSolidPublishingRealAngle]
            public double CuttingAngle                { get { return Tools.PartNG.CMainArc; } }

            /// <summary>
            /// Builds Bottom, then either separate Bottom Center and Top Center offsets or one
            /// Center, then Top; which case applies depends on the two heights computed below.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    List<TopSolidToolOffset> returnList = new List<TopSolidToolOffset>();
                    returnList.Add(new TopSolidToolOffset("Bottom", CuttingBottomDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)));

                    // Height of the lower cone from DMC out to DMNose: (DMNose - DMC) / 2 / tan(90
                    // - CMainArc). DMNose 20, DMC 10 and CMainArc 45 give 5 / tan 45° = 5.
                    double DepthDrilling = (Tools.PartNG.DMNose - Tools.PartNG.DMC) / 2 / Math.Tan((90 - Tools.PartNG.CMainArc) * Math.PI / 180);

                    // Height where the upper cone from DMNose in to NeckDia starts, measured down
                    // from CLength: CLength 15, NeckDia 10 and CFreeArc 135 give 15 - 5 * tan 45°
                    // = 10.
                    double NeckCoolingOffset = Tools.PartNG.CLength - (Tools.PartNG.DMNose - Tools.PartNG.NeckDia) / 2 * Math.Tan((Tools.PartNG.CFreeArc - 90) * Math.PI / 180);
                    // In the example 10 > 5, so each height gets its own offset; when the upper
                    // height is at or below the lower one, only a single Center at DepthDrilling
                    // is added.
                    if (NeckCoolingOffset > DepthDrilling)
                    {
                        returnList.Add(new TopSolidToolOffset("Bottom Center", CuttingTopDiameter / 2, 0, new TopSolidPlane("Bottom Center Offset Plane", DepthDrilling), new TopSolidPoint(DepthDrilling)));
                        returnList.Add(new TopSolidToolOffset("Top Center", CuttingTopDiameter / 2, 0, new TopSolidPlane("Top Center Offset Plane", NeckCoolingOffset), new TopSolidPoint(NeckCoolingOffset)));
                    }
                    else
                    {
                        returnList.Add(new TopSolidToolOffset("Center", CuttingTopDiameter / 2, 0, new TopSolidPlane("Center Offset Plane", DepthDrilling), new TopSolidPoint(DepthDrilling)));
                    }
                    // Top takes half the bottom diameter at CuttingLength.
                    returnList.Add(new TopSolidToolOffset("Top", CuttingBottomDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength)));
                    return returnList;
                }
            }
        }
        /// <summary>
        /// Disc mill: same published values and the same two offsets as TSlotMill, including
        /// CuttingWidth.
        /// </summary>
        public class DiscMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "22"; } }
            public override string ToolType { get { return "Disc Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "DiscMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingWidth                { get { return _CuttingWidth; } }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, 0, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        /// <summary>
        /// Radiused staggered teeth mill: adds separate top and bottom corner radii to the DiscMill
        /// values.
        /// </summary>
        public class RadiusedStaggeredTeethMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "23"; } }
            public override string ToolType { get { return "Radiused Staggered Teeth Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
          
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Mills", "RadiusedStaggeredTeethMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double CuttingLength               { get { return _CuttingLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double CuttingWidth                { get { return _CuttingWidth; } }
            [TopSolidPublishingRealLength]
            public double CornerRadiusTop             { get { return _CornerRadiusTop; } }
            [TopSolidPublishingRealLength]
            public double CornerRadiusBottom          { get { return _CornerRadiusBottom; } }

            /// <summary>
            /// Bottom and Center use CornerRadiusBottom and Top uses CornerRadiusTop; both read the
            /// signed Tools.CRadius, so they always carry the same value.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, CornerRadiusBottom, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0)),
                        new TopSolidToolOffset("Center", CuttingDiameter / 2, CornerRadiusBottom, new TopSolidPlane("Center Offset Plane", CornerRadiusBottom), new TopSolidPoint(CornerRadiusBottom)),
                        new TopSolidToolOffset("Top", CuttingDiameter / 2, CornerRadiusTop, new TopSolidPlane("Top Offset Plane", CuttingLength), new TopSolidPoint(CuttingLength))
                    };
                }
            }
        }
        #endregion
        #region Reamers
        /// <summary>
        /// Constant reamer: the over length comes from a negative nose position and the depth from
        /// _DepthReaming.
        /// </summary>
        public class ConstantReamer : TopSolidCAMTool
        {
            public override string StyleId  { get { return "25"; } }
            public override string ToolType { get { return "Constant Reamer"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Reamers", "ConstantReamer");
            }
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand;} }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle;} }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle;} }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth;} }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength;} }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter;} }
            /// <summary>
            /// Only a negative PartNG.ZNose gives an over length, as its magnitude: -2 gives 2, and
            /// any value of 0 or more gives 0.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double OverLength                  { get { if(Tools.PartNG.ZNose < 0) return Math.Abs(Tools.PartNG.ZNose); else return 0;} }
            [TopSolidPublishingRealLength]
            public double DepthReaming                { get { return _DepthReaming;} }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        /// <summary>
        /// Boring bar: same published set as ConstantReamer, but the over length is fixed at 0 and
        /// the depth skips the first two checks.
        /// </summary>
        public class BoringBar : TopSolidCAMTool
        {
            public override string StyleId  { get { return "26"; } }
            public override string ToolType { get { return "Boring Bar"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
        
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Reamers", "BoringBar");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            [TopSolidPublishingRealAngle]
            public double MaximumRampAngle            { get { return _MaximumRampAngle; } }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth; } }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength; } }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter; } }
            [TopSolidPublishingRealLength]
            public double OverLength                  { get { return _OverLength; } }
            /// <summary>
            /// Skips the UseLength and ZConflict steps of _DepthReaming and goes straight to the
            /// adjusted Z value.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double DepthReaming                { get { return GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence); } }

            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        #endregion
        #region Taps
        /// <summary>
        /// Tap: publishes nominal diameter, pitch and norm, plus an over length taken from a point
        /// length.
        /// </summary>
        public class Tap : TopSolidCAMTool
        {
            public override string StyleId  { get { return "27"; } }
            public override string ToolType { get { return "Tap"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Taps", "Tap");
            }
            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand; } }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle; } }
            /// <summary>
            /// Point length of Tools.CArc over Tools.Dp: CArc 90 and Dp 8 give 4 / tan 45° = 4; an
            /// angle of 0 or 180 gives 0.
            /// </summary>
            [TopSolidPublishingRealLength]
            public double OverLength                  { get { return GetTipLength(Tools.CArc, Tools.Dp); } }
            [TopSolidPublishingRealLength]
            public double FluteLength                 { get { return _FluteLength; } }
            [TopSolidPublishingRealLength]
            public double NominalDiameter             { get { return _NominalDiameter; } }
            [TopSolidPublishingRealLength]
            public double DepthTapping                { get { return _DepthTapping; } }
            [TopSolidPublishingText]
            public string Norm                        { get { return _Norm; } }
            [TopSolidPublishingRealLength]
            public double Pitch                       { get { return _Pitch; } }

            /// <summary>
            /// Single Bottom offset with half the nominal diameter.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", NominalDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        /// <summary>
        /// Internal thread mill: publishes the thread tooth count, threading depth, pitch and
        /// thread profile.
        /// </summary>
        public class InternalThreadMill : TopSolidCAMTool
        {
            public override string StyleId  { get { return "29"; } }
            public override string ToolType { get { return "Internal Thread Mill"; } }

            [TopSolidPublishingFrame]
            public TopSolidFrameAbsolute CuttingEdgeOrigin = new TopSolidFrameAbsolute();
           
            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Cutters.Taps", "InternalThreadMill");
            }

            [TopSolidPublishingBoolean]
            public bool LeftHand                      { get { return _LeftHand;} }
            [TopSolidPublishingBoolean]
            public bool CoolantNozzle                 { get { return _CoolantNozzle;} }
            [TopSolidPublishingInteger]
            public int NumberOfToolTeeth              { get { return _NumberOfToolTeeth;} }
            [TopSolidPublishingRealLength]
            public double CuttingDiameter             { get { return _CuttingDiameter;} }
            [TopSolidPublishingInteger]
            public int NumberOfThreadTeeth            { get { return _NumberOfThreadTeeth;} }
            [TopSolidPublishingRealLength]
            public double DepthThreading              { get { return _DepthThreading;} }
            [TopSolidPublishingRealLength]
            public double Pitch                       { get { return _Pitch;} }
            [TopSolidPublishingText]
            public string ThreadProfile               { get { return _ThreadProfile;} }

            /// <summary>
            /// Single Bottom offset with half the cutting diameter.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Bottom", CuttingDiameter / 2, 0, new TopSolidPlane("Bottom Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        #endregion

        #region Measurement
        /// <summary>
        /// Ball touch probe: publishes TouchOrigin, TouchDiameter and WorkLength instead of a
        /// cutting edge origin.
        /// </summary>
        public class BallTouch : TopSolidCAMTool
        {
            public override string StyleId  { get { return "30"; } }
            public override string ToolType { get { return "Ball Touch"; } }

            public override TopSolidFunction Function()
            {
                return new TopSolidFunction("$TopSolid.Cam.NC.Functions.Tools.Measures.Probes", "BallTouch");
            }

            /// <summary>
            /// Loads the DXF outline through the base method, then lets the parser convert it to a
            /// probe shape using the negated work length: the probe part's UseLength, or the
            /// adjusted Z value when no part follows PartNG.
            /// </summary>
            public override TopSolidToolShapeParser ToolShape()
            {
                TopSolidToolShapeParser partContainer = base.ToolShape();

                Part probePart = GetProbePart();
                partContainer.ConvertProbeShape(-(probePart != null ? probePart.UseLength : GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence)));
                return partContainer;
            }

            /// <summary>
            /// Frame moved by minus half the touch diameter, so a diameter of 6 places it at -3. A
            /// new frame object is built on each read.
            /// </summary>
            [TopSolidPublishingFrame]
            public TopSolidFrame TouchOrigin          { get { return new TopSolidFrameDefined(-(TouchDiameter / 2)); } } 
            [TopSolidPublishingRealLength]
            public double TouchDiameter               { get { return _TouchDiameter; } }
            [TopSolidPublishingRealLength]
            public double WorkLength                  { get { return _WorkLength; } }

            /// <summary>
            /// Single Center offset at 0.
            /// </summary>
            public override List<TopSolidToolOffset> CalcOffsets
            {
                get
                {
                    return new List<TopSolidToolOffset>
                    {
                        new TopSolidToolOffset("Center", 0, 0, new TopSolidPlane("Center Offset Plane", 0), new TopSolidPoint(0))
                    };
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds one instance of every class above, followed by an Ignore instance, in this order.
        /// </summary>
        protected override void DeclareCAMToolTypes()
        {
            CAMToolTypes.AddRange(new CAMTool[]
            {
                new SpottingDrill(),
                new CenterDrill(),
                new TwistDrill(),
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
                new Ignore()
            });
        }

        /// <summary>
        /// Chooses between an adjustment value and a fallback. With UseZeroAdjustmentVal set, any
        /// value present is used, even 0, and only null falls back; otherwise 0 also falls back.
        /// adjVal 0 with fallback 12 gives 0 in the first mode and 12 in the second, and null gives
        /// 12 in both.
        /// </summary>
        public static double GetAdjValOrDefault(double? adjVal, double defaultVal)
        {
            if (UseZeroAdjustmentVal)
                return adjVal.GetValueOrDefault(defaultVal);
            else
            {
                if (!adjVal.HasValue || adjVal.Value == 0)
                    return defaultVal;
                else
                    return adjVal.Value;
            }
        }

        // Exchange file generation
        public override void generateExchangeFiles()
        {
            // Shape generation runs first; the wait below holds the tool export until WaitForShape
            // is signalled, and is skipped when no handle is set.
            generateShapes();

            // WaitOne blocks this thread with no timeout.
            if (WaitForShape != null) WaitForShape.WaitOne();

            // A new connection is made on each call; Disconnect after the loop runs whether or not
            // the checks below pass.
            TopSolidCAM cam = new TopSolidCAM();
            cam.Connect();

            // Both the check against RequiredTopSolidVersion and the state check have to return
            // true, otherwise no tool is sent.
            if (cam.CheckTopSolidVersion(DataGenerator.RequiredTopSolidVersion) == true && cam.CheckTopSolidState() == true)
            {
                foreach (toolDataContainer toolRow in WTTools)
                {
                    // Rows for which GetCAMToolType returns null are skipped; any other result is
                    // cast to TopSolidCAMTool.
                    TopSolidCAMTool camTool = (TopSolidCAMTool)GetCAMToolType(toolRow);
                    if (camTool != null)
                    {
                        // Loads the row before Start, because every published getter and every
                        // offset reads the loaded record.
                        camTool.SetToolData(toolRow);
                        cam.Start(camTool);
                    }
                }
            }
            cam.Disconnect();
        }

        /// <summary>
        /// Fixed identifier reported to the base class.
        /// </summary>
        public override int CAMID
        {
            get { return 12; }
        }

        /// <summary>
        /// Fixed short tag reported to the base class.
        /// </summary>
        public override string CAMTag
        {
            get { return "TC"; }
        }

        /// <summary>
        /// Fixed display name reported to the base class.
        /// </summary>
        public override string CAMName
        {
            get { return "TopSolidCAM"; }
        }

        /// <summary>
        /// Fixed value of 1000 reported to the base class.
        /// </summary>
        public override int NumOfCutDataInCAMTool
        {
            get { return 1000; }
        }
    }
}
