/*
 * Walks the parts of one tool assembly in Pos order, loaded from the ToolParts and Parts tables,
 * and gives for each part a placement, a Y rotation, a model file path and a display color. A
 * caller constructs it with a tool number, then loops: NextPart, and while that returns true,
 * CalcCurrentPart before reading CurrentTranslation, CurrentRotation, CurrentModelPath,
 * CurrentModelColor or CurrentPartHasModel. CalcCurrentPart carries state from part to part: the
 * Next fields it writes for one part become the Current start of the following part. Parts must
 * therefore be calculated in order and each exactly once. Part kinds are told apart by the MaskNr
 * lists at the top.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Media.Media3D;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;
using GalviDex.ShapeLibrary;

namespace GalviDex.WTTopSolidCAMInterface
{
    internal class ToolPartsPositionCalculator
    {
        /// <summary>
        /// Mask numbers of cutting parts, used by CurrentPartIsCutter and for cutter coloring.
        /// </summary>
        private List<short> CutterMaskNums = new List<short>() { 2, 4, 6, 7, 13, 14 };
        /// <summary>
        /// Mask numbers of holder parts; a mask in neither list is colored as a shank.
        /// </summary>
        private List<short> HolderMaskNums = new List<short>() { 8, 9, 10, 11, 12, 15 };

        /// <summary>
        /// Aktuelle Position der Mitte des Werkzeuges im Raum
        /// </summary>
        private double CurrentX;
        private double CurrentY;
        private double CurrentZ;
        /// <summary>
        /// Accumulated rotation about Y, in degrees, at the start of the current part: the sum of
        /// the arc influences of all earlier parts.
        /// </summary>
        private double CurrentYAngle;

        /// <summary>
        /// Where the current part's model is placed, set by CalcCurrentPart and exposed through
        /// CurrentTranslation.
        /// </summary>
        private double PosX;
        private double PosY;
        private double PosZ;

        /// <summary>
        /// Start state for the following part, written at the end of CalcCurrentPart and copied
        /// into the Current fields on its next call; all start at zero.
        /// </summary>
        private double NextAngle;
        private double NextX;
        private double NextY;
        private double NextZ;

        /// <summary>
        /// Degrees to radians; part angles are kept in degrees and converted only for Sin and Cos.
        /// </summary>
        private const double RAD_FACTOR = (System.Math.PI/180);

        public PositionCalculatorToolPart CurrentPart;
        /// <summary>
        /// Stays -1 until the first NextPart call; CurrentModelPath and CurrentModelColor return
        /// null while it is -1.
        /// </summary>
        int CurrentPartNr;

        ModelType OutputType;

        /// <summary>
        /// Toolbasis
        /// </summary>
        PositionCalculatorTool tp;
        WTDataProvider wtdp;
      
        /// <summary>
        /// Loads the tool and all of its parts at once; an assembly without parts throws
        /// WTException here, so a constructed instance always has at least one part.
        /// </summary>
        public ToolPartsPositionCalculator(WTDataProvider Wtdp, int ToolIdentNr, ModelType Type)
        {
            tp = new PositionCalculatorTool(Wtdp, ToolIdentNr);
            if (tp.Parts.Count == 0) {
                throw new WTException("Tool assembly contains no components.");
            }

            CurrentPartNr = -1;
            wtdp = Wtdp;
            OutputType = Type;
        }

        /// <summary>
        /// After the last part it returns false and leaves CurrentPart on the last part, though the
        /// index keeps counting up.
        /// </summary>
        public bool NextPart()
        {
            CurrentPartNr++;
            if (tp.Parts.Count > CurrentPartNr)
            {
                CurrentPart = tp.Parts[CurrentPartNr];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs NextPart to have returned true first, since CurrentPart is unset before that.
        /// </summary>
        public bool CurrentPartIsCutter()
        {
            return CutterMaskNums.Contains(CurrentPart.PartData.MaskNr);
        }

        /// <summary>
        /// Y and Z are sign-flipped against the internal position.
        /// </summary>
        public Translation CurrentTranslation
        {
            get { return new Translation() { x = PosX, z = -PosZ, y = - PosY}; }
        }

        /// <summary>
        /// Only Y rotation, negated like the translation; it is the angle at the start of the part,
        /// so the part's own arc influence applies only to the parts after it.
        /// </summary>
        public Rotation CurrentRotation
        {         
            get { 
                return new Rotation() {rotx = 0, roty = -CurrentYAngle, rotz = 0}; 
            }
        }

        /// <summary>
        /// Lower-cased path chosen in priority order: STEP from InfoLink3, STEP from InfoLink2, STL
        /// from InfoLink2, STL from InfoLink3. For example, with an existing a.stp in InfoLink2 and
        /// b.stl in InfoLink3 it returns the a.stp path. No usable file gives "", and no current
        /// part gives null.
        /// </summary>
        public string CurrentModelPath
        {
            get
            {
                if (CurrentPartNr != -1)
                {
                    // Empty or missing links resolve to "", so every extension check below fails
                    // for them.
                    var path_3 = GetExistingFile(CurrentPart.PartData.InfoLink3).ToLower();
                    var path_2 = GetExistingFile(CurrentPart.PartData.InfoLink2).ToLower();
                    if (path_3.EndsWith(".stp") || path_3.EndsWith(".step"))
                    {
                        return path_3;
                    }

                    else if (path_2.EndsWith(".stp") || path_2.EndsWith(".step"))
                    {
                        return path_2;
                    }

                    else if (path_2.EndsWith(".stl"))
                    {
                        return path_2;
                    }

                    else if (path_3.EndsWith(".stl"))
                    {
                        return path_3;
                    }
                    else
                    {
                        return "";
                    }                    
                    
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// A path beginning with ".\" is resolved under WTDataPaths.FileServerPath without those
        /// two characters. The path is returned only if the file exists; otherwise the result is
        /// string.Empty.
        /// </summary>
        private string GetExistingFile(string modelPath) {          

            if (!string.IsNullOrEmpty(modelPath))
            {
                if (modelPath.StartsWith(".\\"))
                {
                    modelPath = System.IO.Path.Combine(WTDataPaths.FileServerPath, modelPath.Substring(2));
                }
                if (System.IO.File.Exists(modelPath)){
                    return modelPath;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// A holder mask is checked before a cutter mask, and anything else is a shank. The flag is
        /// true for even part indexes, so neighbouring parts of one kind get different shades; for
        /// example, holders at indexes 0 and 1 get gray 100 and 160.
        /// </summary>
        public ModelColor CurrentModelColor
        {
            get {
                if (CurrentPartNr != -1)
                {
                    if (HolderMaskNums.Contains(CurrentPart.PartData.MaskNr))
                    {
                        return ModelColor.Holder(CurrentPartNr % 2 == 0);
                    }
                    else if (CutterMaskNums.Contains(CurrentPart.PartData.MaskNr))
                    {
                        return ModelColor.Cutter(CurrentPartNr % 2 == 0);
                    }
                    else {
                        return ModelColor.Shank(CurrentPartNr % 2 == 0);
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Convert floats to doubles with all decimal spaces by avoiding System.Convert.ToDouble errors
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private double ToDouble(float number)
        {
            // Going through decimal keeps the float's short decimal form: 0.1f becomes 0.1 instead
            // of 0.10000000149011612.
            return System.Convert.ToDouble(System.Convert.ToDecimal(number));
        }

        /// <summary>
        /// Call it once per part after NextPart. It starts at the previous part's end point and
        /// angle, places the model, then moves the end point along the current direction for the
        /// next part.
        /// </summary>
        public void CalcCurrentPart()
        {
            double tmpX = 0;
            double tmpZ = 0;

            CurrentX = NextX;
            CurrentZ = NextZ;
            CurrentY = NextY;
            CurrentYAngle = NextAngle;

            // Adjusted values of this assembly position override the part's master values when
            // set; Y has no adjustment.
            double zval = ToDouble(CurrentPart.AdjZVal ?? CurrentPart.PartData.ZInfluence);
            double xval = ToDouble(CurrentPart.AdjXVal ?? CurrentPart.PartData.XInfluence);
            double yval = ToDouble(CurrentPart.PartData.YInfluence);
            // The new angle applies only to the following part; this part is still placed with
            // CurrentYAngle.
            NextAngle = CurrentYAngle + (CurrentPart.AdjArcVal ?? CurrentPart.PartData.ArcInfluence);

            // The model is shifted along the current direction by how much the adjusted Z length
            // differs from the master one. Without an adjustment the offset is zero. Example:
            // master 50, adjusted 60 and angle 0 give tmpX 0 and tmpZ 10.
            tmpX = (zval - ToDouble(CurrentPart.PartData.ZInfluence)) * System.Math.Sin(CurrentYAngle * RAD_FACTOR);
            tmpZ = (zval - ToDouble(CurrentPart.PartData.ZInfluence)) * System.Math.Cos(CurrentYAngle * RAD_FACTOR);

            PosX = CurrentX + tmpX;
            PosZ = CurrentZ + tmpZ;
            PosY = CurrentY;

            // The next start is zval along the direction (sin, cos) plus xval along its
            // perpendicular (cos, -sin). Example: angle 90, zval 20 and xval 5 give tmpX 20 and
            // tmpZ -5.
            tmpX = zval * System.Math.Sin(CurrentYAngle * RAD_FACTOR);
            tmpZ = zval * System.Math.Cos(CurrentYAngle * RAD_FACTOR);

            tmpX = tmpX + xval * System.Math.Cos(CurrentYAngle * RAD_FACTOR);
            tmpZ = tmpZ - xval * System.Math.Sin(CurrentYAngle * RAD_FACTOR);

            NextX = CurrentX + tmpX;
            NextZ = CurrentZ + tmpZ;
            // Y just adds up and is not rotated; NextY still equals CurrentY here.
            NextY = NextY + yval;
        }

        public bool CurrentPartHasModel
        {
            get
            {
                return !string.IsNullOrEmpty(CurrentModelPath);
            }
        }

    }

    struct ViewVector
    {
        public int x;
        public int y;
        public int z;
        public ViewVector(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Color Struktur R G B Alpha
    /// </summary>
    public class ModelColor
    {
        public int r;

        public int g;

        public int b;

        /// <summary>
        /// Blue shank; the alternate shade uses 200 instead of 255.
        /// </summary>
        public static ModelColor Shank(bool altColor)
        {
            int cVal = (altColor) ? 200 : 255;
            return new ModelColor() { r = 0, g = 0, b = cVal };
        }

        /// <summary>
        /// Gray holder; the alternate shade uses 100 instead of 160.
        /// </summary>
        public static ModelColor Holder(bool altColor)
        {
            int cVal = (altColor) ? 100 : 160;
            return new ModelColor() { r = cVal, g = cVal, b = cVal };
        }

        /// <summary>
        /// Yellow cutter; the alternate shade uses 230 instead of 255.
        /// </summary>
        public static ModelColor Cutter(bool altColor)
        {
            int cVal = (altColor) ? 230 : 255;
            return new ModelColor() { r = cVal, g = cVal, b = 0 };
        }

        /// <summary>
        /// Every color from the factories is drawn half transparent.
        /// </summary>
        public int alpha = 125;
    }

    /// <summary>
    /// TopSolid ist das Werkzeuglisten sortiert nach ToolPosition
    /// </summary>
    public class PositionCalculatorTool : GalviDex.Platform.WTEntities.Tool
    {

        /// <summary>
        /// Parts of the assembly, ordered by Pos through ToolPartList's query.
        /// </summary>
        public ToolPartList Parts;

        /// <summary>
        /// Loads the part rows and then calls FillData on each part's master data right away,
        /// before any position is calculated.
        /// </summary>
        public PositionCalculatorTool(WTDataProvider wtdp, long activeNr)
            : base(wtdp, activeNr)
        {
            Parts = new ToolPartList(wtdp, activeNr);
            Parts.Load();
            Parts.ForEach(tp => { tp.PartData.FillData(false); });
        }
    }

    [DBTable("ToolParts", "ID", KeyName = "ToolNr")]
    public class PositionCalculatorToolPart : WTEntity
    {
        PositionCalculatorPart _PartData;

        /// <summary>
        /// Get the part data of this part assignment.
        /// </summary>
        public PositionCalculatorPart PartData
        {
            // The cached master data is rebuilt when it is missing or when PartID has changed
            // since it was loaded.
            get
            {
                if (_PartData == null)
                {
                    _PartData = new PositionCalculatorPart(this.WTDP, this.PartID);
                }
                if (_PartData.ID != this.PartID)
                {
                    _PartData = new PositionCalculatorPart(this.WTDP, this.PartID);
                }
                return _PartData;
            }
        }

        /// <summary>
        /// Position of this toolpart within the assembly.
        /// </summary>
        [DBFieldShort]
        public int Pos
        { get; set; }

        /// <summary>
        /// ID of the part master data.
        /// </summary>
        [DBFieldLong]
        public long PartID { get; set; }

        /// <summary>
        /// Tool number of the tool assembly, this toolpart belongs to.
        /// </summary>
        [DBFieldLong]
        public long ToolNr { get; set; }

        [DBFieldFloat(DefaultValue = null)]
        public float? AdjDMVal
        { get; set; }

        /// <summary>
        /// Null means CalcCurrentPart falls back to the master ZInfluence; the same holds for
        /// AdjArcVal and AdjXVal.
        /// </summary>
        [DBFieldFloat(DefaultValue = null)]
        public float? AdjZVal
        { get; set; }

        [DBFieldFloat(DefaultValue = null)]
        public float? AdjArcVal
        { get; set; }

        [DBFieldFloat(DefaultValue = null)]
        public float? AdjXVal
        { get; set; }

        public PositionCalculatorToolPart(WTDataProvider wtdp) :
            base(wtdp, 0)
        {
        }

        public PositionCalculatorToolPart() :
            base(null, 0)
        {
        }

    }

    [DBTable("Parts", "ID", KeyName = "ID")]
    public class PositionCalculatorPart : WTEntity
    {
        /// <summary>
        /// After the base fill, the four influence fields are read from the row explicitly.
        /// </summary>
        public override void FillDataFromSource(DataRow dr)
        {
            base.FillDataFromSource(dr);
            //Nur die TopSolid Felder
            this.ZInfluence = WTDataProvider.GetFieldValue<float>(dr, "ZInfluence");
            this.XInfluence = WTDataProvider.GetFieldValue<float>(dr, "XInfluence");
            this.YInfluence = WTDataProvider.GetFieldValue<float>(dr, "YInfluence");
            this.ArcInfluence = WTDataProvider.GetFieldValue<float>(dr, "ArcInfluence");
        }
        /// <summary>
        /// Remove the inherited tuple number attribute, because ID is the real primary key.
        /// </summary>
        [DBFieldLong(Copyable = false)]
        public override long Nr
        {
            get { return base.Nr; }
            set { base.Nr = value; }
        }

        [DBFieldInt(Copyable = false)]
        public int ID { get; set; }
        string _Descript;
        [DBFieldString(DefaultValue = null)]
        public string Descript
        {
            get { return _Descript; }
            set
            {
                if (value != _Descript)
                {
                    _Descript = value;
                    OnPropertyChanged("Descript");
                }
            }
        }
        short _MaskNr;
        [DBFieldShort]
        public virtual short MaskNr
        {
            get { return _MaskNr; }
            set
            {
                if (value != _MaskNr)
                {
                    _MaskNr = value;
                    OnPropertyChanged("MaskNr");
                }
            }
        }
        string _InfoLink2;
        [DBFieldString(DefaultValue = null)]
        public virtual string InfoLink2
        {
            get { return _InfoLink2; }
            set
            {
                if (value != _InfoLink2)
                {
                    _InfoLink2 = value;
                    OnPropertyChanged("InfoLink2");
                }
            }
        }
        string _InfoLink3;
        [DBFieldString(DefaultValue = null)]
        public virtual string InfoLink3
        {
            get { return _InfoLink3; }
            set
            {
                if (value != _InfoLink3)
                {
                    _InfoLink3 = value;
                    OnPropertyChanged("InfoLink3");
                }
            }
        }

        [DBFieldFloat]
        public float ZInfluence
        { get; set; }

        [DBFieldFloat]
        public float XInfluence
        { get; set; }

        [DBFieldFloat]
        public float YInfluence
        { get; set; }

        [DBFieldFloat]
        public float ArcInfluence
        { get; set; }

        public PositionCalculatorPart(WTDataProvider wtdp, long toolPartId)
            : base(wtdp, 0)
        {
            // Convert.ToInt32 throws OverflowException for an ID outside the int range.
            this.ID = Convert.ToInt32(toolPartId);
            this.EntityName = "Part";
        }

    }

    public class ToolPartList : ForeignEntitiesList<PositionCalculatorToolPart>
    {
        protected override string GetQuery()
        {
            // Pos order here is the order in which the calculator walks the parts.
            return "SELECT ToolParts.* FROM ToolParts WHERE (ToolNr=" + this.ParentId + ") ORDER BY Pos;";
        }

        /// <summary>
        /// The tool number is narrowed to int, and Convert.ToInt32 throws OverflowException beyond
        /// that range.
        /// </summary>
        public ToolPartList(WTDataProvider wtdp, long toolPartId)
            : base(wtdp, Convert.ToInt32(toolPartId))
        {
        }

        public override PositionCalculatorToolPart GetItemInstance()
        {
            // New items are bound to this list's tool through ToolNr.
            return new PositionCalculatorToolPart(base.WTDP) { ToolNr = this.ParentId };
        }

    }
}
