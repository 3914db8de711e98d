using System.Collections.Generic;
using System.Windows.Media.Media3D;
using TopSolid.Kernel.Automating;
using GalviDex.WTCAMInterface;
using GalviDex.ShapeLibrary.Library.Vertexes;
using Transform3D = TopSolid.Kernel.Automating.Transform3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
namespace GalviDex.WTTopSolidCAMInterface
{
  public abstract class TopSolidInsert
  {
    /// <summary>Data of insert.</summary>
    public TopSolidInsertData InsertData;
    
    /// <summary> Placement of insert in 3d space from tool origin (0,0,0)</summary>
    public Transform3D InsertPlacementTransform;

    /// <summary> Tracking Point</summary>
    public double TrackingPoint;

    /// <summary> <see cref="Matrix3D" /> is a struct. </summary>
    protected Matrix3D Matrix;
    
    /// <summary> Component from TopSolid°CAM.NC.Tools.</summary>
    public toolDataContainer ToolData { get; set; }

    public TopSolidInsert(toolDataContainer toolData)
    {
      ToolData = toolData;
    }
    /// <summary> Standart extrusion length: From mask data <see cref="toolDataContainer"/>.</summary>
    public virtual double ExtrusionLength
    {
      // NeckDia is scaled by 1/1000 to give the extrusion length; e.g. 5000 gives 5.
      get { return ToolData.PartCut.NeckDia / 1000d; }
    }
    /// <summary> Angle of draft: Alpha, Abweichung in mask data <see cref="toolDataContainer"/>.</summary>
    public abstract double DraftAngle { get; }
    /// <summary> Sum of drift: Alpha, Abweichung + cutConst in mask data <see cref="toolDataContainer"/>.</summary>
    public virtual double SumArcInfluence
    {
      get { return ToolData.SumArcInfluence; }
    }
    /// <summary> Gets cuttung sense from <see cref="ToolData"/>.</summary>
    public virtual Sense HandOfTool
    {
      get
      {
        // Sense 1 is resolved by the sign of XInfluence; with XInfluence zero the raw Sense value
        // is returned.
        if (ToolData.PartNG.Sense == 1)
        {
          if (ToolData.PartNG.XInfluence < 0)
          {
            return Sense.Left;
          }
          else if (ToolData.PartNG.XInfluence > 0)
          {
            return Sense.Right;
          }
        }
        return (Sense)ToolData.PartNG.Sense;
      }
    }

    /// <summary> Axis and direction to put insert segmets in 3d space from origin (0,0,0) to specific position e.g.: Toolholder connection!  </summary>
    /// <remarks> Start position: Origin (0,0,0)</remarks>
    /// <returns> <see cref="Vector3D"/></returns>
    public Vector3D ToolShift
    {
      get
      {
        // Y and Z shifts are negated while X is not, and all are divided by 1000.
        return new Vector3D(ToolData.ToolShiftX / 1000.0, -ToolData.ToolShiftY / 1000.0, -ToolData.ToolShiftZ / 1000.0);
      }
    }

    /// <summary> Sets an instance of <see cref="TopSolidInsertData"/>.</summary>
    /// <param name="insertData"> <see cref="TopSolidInsertData" />.</param>
    public void SetInsertData(InsertData insertData)
    {
      this.InsertData = new TopSolidInsertData(insertData);
    }
    /// <summary> Calculates transform of insert  </summary>
    public void CalculateInsertPlacement()
    {
      InsertPlacementTransform = RotateAndTranslate();
    }

    /// <summary> Creates a frame 3D. </summary>
    public abstract Frame3D CuttingEdgeOriginFrame();

    /// <summary> Rotate and insert insert with standard rotation and translation to specified origin.</summary>
    /// <remarks> Need <see cref="ToolShift"/>, <see cref="SumArcInfluence "/>, and <see cref="Matrix"/>.</remarks>
    public abstract Transform3D RotateAndTranslate();
    /// <summary> Rotate and insert insert with standard rotation and translation to specified origin. First the angle, than position.</summary>
    protected void ApplyStandartRotAndTranslation()
    {
      // Order matters: the Z rotation by SumArcInfluence is applied first, then 90 degrees about
      // X, then the shift.
      Matrix.RotateAt(new Quaternion(new Vector3D(0.0, 0.0, 1.0), SumArcInfluence),default(Point3D));
      Matrix.Rotate(new Quaternion(new Vector3D(1.0, 0.0, 0.0), 90.0));
      Matrix.Translate(ToolShift);
    }
    /// <summary> Converts <see cref="Matrix3D"/> in a <see cref="Transform3D"/>.</summary>
    /// <returns><see cref="Transform3D"/></returns>
    public Transform3D ToTopSolidTransformation()
    {
      // Rows and columns are swapped because Matrix3D stores translation in the last row, while
      // this Transform3D takes tx, ty and tz in the last column.
      return new Transform3D(
        Matrix.M11, Matrix.M21, Matrix.M31, Matrix.OffsetX,
        Matrix.M12, Matrix.M22, Matrix.M32, Matrix.OffsetY,
        Matrix.M13, Matrix.M23, Matrix.M33, Matrix.OffsetZ,
        0, 0, 0, 1);
    }
    /// <summary> Converts <paramref name="Matrix"/> in a <see cref="Transform3D"/>.</summary>
    /// <returns><see cref="Transform3D"/></returns>
    public static Transform3D ToTopSolidTransformation(Matrix3D Matrix)
    {
      return new Transform3D(
        Matrix.M11, Matrix.M21, Matrix.M31, Matrix.OffsetX,
        Matrix.M12, Matrix.M22, Matrix.M32, Matrix.OffsetY,
        Matrix.M13, Matrix.M23, Matrix.M33, Matrix.OffsetZ,
        0, 0, 0, 1);
    }
    /// <summary>SubMask values with a cutting tip angled at 90deg.</summary>
    public static List<int> SKJMasksWith90DegAngeledCuttingTip
    {
      // A new list is returned on every access, so changing it has no effect on later reads.
      get { return new List<int> { 193, 244 }; }
    }

    /// <summary> Toolofests for Lanrinor collection.</summary>
    public abstract List<TopSolidTurningToolOffset> ToolOffsets();
  }
}
