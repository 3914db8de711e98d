/*
 * Base class for every TopSolid tool type in DataGenerator. It finds the tool's user model files
 * by ID, parses the DXF model into a tool shape, and offers protected getters that turn the tool
 * data in Tools and its parts PartNG, PartCut and Parts into the values the subclasses publish.
 * Subclasses override Function() and, where needed, CalcOffsets and ToolShape, and their
 * attribute-tagged properties call these getters, which recompute from Tools on every read.
 * GetTipLength supplies the cone height the drill classes and Tap use, and GetProbePart finds the
 * part that BallTouch reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalviDex.WTCAMInterface;
using GalviDex.WTDXF2GEO;
using GalviDex.WTGuiTypes;

namespace GalviDex.WTTopSolidCAMInterface
{
    public partial class DataGenerator : IFDataGenerator
    {

        public abstract class TopSolidCAMTool : CAMTool
        {
            /// <summary>
            /// Each concrete type returns the TopSolid function namespace and name that identify
            /// its tool kind; this class has no default.
            /// </summary>
            public abstract TopSolidFunction Function();

            /// <summary>
            /// Path of "&lt;ID&gt;.dxf" in IFDataGenerator.UserModelsPath; existence is not checked
            /// here, and ToolShape reads the path as is.
            /// </summary>
            public string DxfUserModel
            {
                get { return GetUserModelPath("dxf"); }
            }

            /// <summary>
            /// Tries stp, step and stl in that order and returns the first file that exists, so an
            /// ID with both a .step and an .stl file yields the .step path. With none, file is null
            /// and the result is false.
            /// </summary>
            public bool TryGet3DUserModel(out string file)
            {
                var fileExtensionCandidates = new List<string> {"stp", "step", "stl"};

                foreach (var candidate in fileExtensionCandidates)
                {
                    var path = GetUserModelPath(candidate);

                    if (File.Exists(path))
                    {
                        file = path;
                        return true;
                    }
                }
                file = null;
                return false;
            }

            /// <summary>
            /// Combines UserModelsPath with the ID, a dot and the extension, e.g. ID "T100" and
            /// "stp" give UserModelsPath combined with "T100.stp".
            /// </summary>
            private string GetUserModelPath(string extension)
            {
                return Path.Combine(IFDataGenerator.UserModelsPath, ToolAssemblyData.ID + "." + extension);
            }

            public TopSolidCAMTool() : base()
            {
            }

            public toolDataContainer ToolAssemblyData { get { return this.Tools; } }

            /// <summary>
            /// Convert.ToInt32 accepts Tools.Nr whatever its type and throws when the value cannot
            /// be converted.
            /// </summary>
            public int ToolID
            {
                get { return Convert.ToInt32(this.Tools.Nr); }
            }

            /// <summary>
            /// String.Format turns a null argument into an empty string, so a missing Design leaves
            /// a trailing space, e.g. "T100 Drill ".
            /// </summary>
            public string Description
            {
                get { return String.Format("{0} {1} {2}", this.Tools.ID, this.Tools.Descript, this.Tools.Design); }
            }

            /// <summary>
            /// The default is an empty list; the turning tools in this document do not override it
            /// and so publish no offsets.
            /// </summary>
            public virtual List<TopSolidToolOffset> CalcOffsets
            {
                get { return new List<TopSolidToolOffset>(); }
            }

            /// <summary>
            /// Parses the DXF user model through DXF2GEO.ConvertToGEOEntities into a new parser on
            /// each call; BallTouch adjusts this result.
            /// </summary>
            public virtual TopSolidToolShapeParser ToolShape()
            {
                return new TopSolidToolShapeParser(DXF2GEO.ConvertToGEOEntities(this.DxfUserModel, 1e-3));
            }

            /// <summary>
            /// Height of a cone with the given full tip angle in degrees over the given diameter:
            /// (diameter / 2) / tan(angle / 2). Angle 118 and diameter 10 give 5 / tan(59°) ≈ 3.00,
            /// and angle 90 gives exactly 5. The guard returns 0 for 0, where tan is 0 and the
            /// division would be infinite, and for 180, a flat end.
            /// </summary>
            protected double GetTipLength(double angle, double diameter)
            {
                if (angle == 0 || angle == 180)
                {
                    return 0;
                }

                return diameter / 2.0 / Math.Tan(angle / 2.0 * (Math.PI / 180));
            }

            /// <summary>
            /// Only Sense code 3 counts as left-handed; this reads Tools.Sense, whereas _HandOfTool
            /// reads Tools.PartNG.Sense.
            /// </summary>
            protected bool _LeftHand
            {
                get
                {
                    if (Tools.Sense != /*IToolData.cstToolDirectionLeft*/ 3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            protected bool _CoolantNozzle
            {
                get
                {
                    return Tools.Coolent;
                }
            }

            protected int _NumberOfToolTeeth
            {
                get
                {
                    return Tools.Teeth;
                }
            }

            protected double _CuttingDiameter
            {
                get
                {
                    return Tools.DMC;
                }
            }

            protected double _CuttingLength
            {
                get
                {
                    return Tools.CLength;
                }
            }

            protected double _FluteLength
            {
                get
                {
                    return Tools.CLength;
                }
            }

            protected double _TipAngle
            {
                get
                {
                    return Tools.CArc;
                }
            }

            /// <summary>
            /// A fixed 90 for every tool type, whatever the tool data.
            /// </summary>
            protected double _MaximumRampAngle //Mantle
            {
                get
                {
                    return 90;
                }
            }

            protected double _DepthDrilling
            {
                get
                {
                    return Tools.La;
                }
            }

            protected double _CuttingTopDiameter
            {
                get
                {
                    return Tools.Da;
                }
            }

            /// <summary>
            /// Same source as _CuttingDiameter, so a tool's bottom diameter and cutting diameter
            /// always agree.
            /// </summary>
            protected double _CuttingBottomDiameter
            {
                get
                {
                    return Tools.DMC;
                }
            }

            protected double _OverLength
            {
                get
                {
                    return 0; //not supported
                }
            }

            /// <summary>
            /// CRadius −0.5 becomes 0.5, and 0 stays 0.
            /// </summary>
            protected double _CornerRadius
            {
                get
                {
                    //Der Eckenradius wird bei manchen Werkzeugtypen auf negativ gestellt
                    return Math.Abs(Tools.CRadius);
                }
            }

            /// <summary>
            /// A non-zero Tools.CArc wins as is (118 → 118); otherwise a positive Tools.v2 gives
            /// 180 − 2 × v2 (30 → 120); otherwise the result is 0.
            /// </summary>
            protected double _CuttingAngle //Schneidkantenwinkel
            {
                get
                {
                    //Separate Schneide has priority
                    if (Tools.CArc != 0)
                    {
                        return Tools.CArc;
                    }

                    if (Tools.v2 > 0)
                    {
                        return 180 - 2 * Tools.v2;
                    }

                    return 0;
                }
            }

            /// <summary>
            /// Half the difference between Tools.DMC and a neck diameter. The neck is
            /// PartNG.NeckDia if positive, else PartNG.DMConflict if positive, else the DMC of the
            /// first later part in Tools.Parts with a positive DMC, else 0. DMC 40 with NeckDia 16
            /// gives 12; with no neck found, DMC 40 gives 20.
            /// </summary>
            protected double _CuttingWidth
            {
                get
                {
                    double wNeckParent = 0;
                    if (this.Tools.PartNG.NeckDia > 0)
                    {
                        wNeckParent = this.Tools.PartNG.NeckDia;
                    }
                    else if (this.Tools.PartNG.DMConflict > 0)
                    {
                        wNeckParent = this.Tools.PartNG.DMConflict;
                    }
                    else
                    {
                        // The walk starts at the node after PartNG, so PartNG's own DMC is never
                        // taken; PartNG must be in Tools.Parts for Find to return a node.
                        var node = this.Tools.Parts.Find(this.Tools.PartNG);
                        node = node.Next;
                        while (node != null)
                        {
                            if (node.Value.DMC > 0)
                            {
                                wNeckParent = node.Value.DMC;
                                break;
                            }
                            node = node.Next;
                        }
                    }

                    return (this.Tools.DMC - wNeckParent) / 2.0;
                }
            }

            protected double _ClearanceAngle //Freiwinkel
            {
                get
                {
                    return Tools.PartNG.CFreeArc;
                }
            }

            /// <summary>
            /// Returns Tools.CRadius without the absolute value _CornerRadius applies, so −1.5
            /// stays −1.5; _CornerRadiusBottom reads the same field.
            /// </summary>
            protected double _CornerRadiusTop
            {
                get
                {
                    return Tools.CRadius;
                }
            }

            protected double _CornerRadiusBottom
            {
                get
                {
                    return Tools.CRadius;
                }
            }

            /// <summary>
            /// The first positive of PartNG.UseLength and PartNG.ZConflict, else
            /// GetAdjValOrDefault; UseLength 0 and ZConflict 18 give 18.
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

            protected double _NominalDiameter
            {
                get
                {
                    return Tools.DMC;
                }
            }

            /// <summary>
            /// Like _DepthReaming, but without the UseLength step.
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

            protected string _Norm
            {
                get
                {
                    return Tools.PartNG.Keyword;
                }
            }

            protected string _ThreadProfile
            {
                get
                {
                    return Tools.PartNG.ISONorm;
                }
            }

            protected double _Pitch
            {
                get
                {
                    return Tools.p;
                }
            }

            /// <summary>
            /// Rounded up, so CLength 12 over DMMin 1.75 (6.86) gives 7; PartNG.DMMin must be
            /// positive.
            /// </summary>
            protected int _NumberOfThreadTeeth
            {
                get
                {
                    return (int)Math.Ceiling(Tools.CLength / Tools.PartNG.DMMin);
                }
            }

            protected double _TouchDiameter
            {
                get
                {
                    var probePart = GetProbePart();
                    return probePart == null ? Tools.DMC : probePart.DMC;
                }
            }

            /// <summary>
            /// The probe part's UseLength, or the adjustment value when there is no probe part,
            /// plus half of _TouchDiameter: 35 and 6 give 38.
            /// </summary>
            protected double _WorkLength
            {
                get
                {
                    var probePart = GetProbePart();
                    return (probePart != null ? probePart.UseLength : GetAdjValOrDefault(Tools.PartNG.ToolPart.AdjZVal, Tools.PartNG.ZInfluence)) + _TouchDiameter / 2.0;
                }
            }

            public bool ImportUserModelFile
            {
                get
                {
                    return Tools.UserModel;
                }
            }

            /// <summary>
            /// SingleOrDefault returns null when no part has the next position and throws
            /// InvalidOperationException when several do.
            /// </summary>
            protected Part GetProbePart()
            {
                return this.Tools.Parts.SingleOrDefault(p => p.ToolPart.Pos == this.Tools.PartNG.ToolPart.Pos + 1);  //ATTENTION: Wenn eine Forms gewählt ist kann es sein das der Aufmaßkörper an fremder stelle liegt
            }

            /// <summary>
            /// Reads PartNG.Sense; any value other than 1, 2 or 3 also yields "N".
            /// </summary>
            protected string _HandOfTool //Hand des Werkzeugs
            {
                get
                {
                    switch (Tools.PartNG.Sense)
                    {
                        //Links                           3 
                        //Neutral                         1
                        //Rechts                        2


                        case /*IToolData.cstToolDirectionRight*/ 2:     // "Rechtes Werkzeug";
                            return "R"; // right
                        case /*IToolData.cstToolDirectionLeft*/ 3:      // "Linkes Werkzeug";
                            return "L"; // left
                        case /*IToolData.cstToolDirectionNeutral*/ 1:   // "Neutrales Werkzeug):
                            return "N"; // neutral
                        default:
                            return "N";
                    }
                }
            }

            /// <summary>
            /// Built by TurningToolCalc.InsertType from the PartCut values CArc, CWidth and
            /// MasksSubNr, so it depends on PartCut rather than PartNG.
            /// </summary>
            protected string _CuttingEdgeShape //Schneidkantentyp
            {
                get
                {
                    return TurningToolCalc.InsertType(Tools.PartCut.CArc, Tools.PartCut.CWidth, Tools.PartCut.MasksSubNr);
                }
            }

            /// <summary>
            /// A static factory returning a new frame on each call; the field initialisers in the
            /// tool classes call it once per instance.
            /// </summary>
            public static TopSolidShapeCutterFrame _CuttingEdgeOrigin() //Schneidkantenurspung
            {
                return new TopSolidShapeCutterFrame();
            }
        }
    }
}
