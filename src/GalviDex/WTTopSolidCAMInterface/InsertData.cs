/*
 * Places threading, grooving and ISO turning inserts for TopSolid from the rounded-corner tracking
 * points in InsertData.TrackingPoints. Each class picks its working tracking point or points,
 * builds the frame at the cutting-edge origin, composes the placement transform on the shared
 * Matrix, and derives the turning tool offsets. RotateAndTranslate appends its steps to Matrix and
 * then calls ApplyStandartRotAndTranslation and ToTopSolidTransformation. In the threading and ISO
 * classes it also stores angles and a flip flag that CuttingEdgeOriginFrame and ToolOffsets read,
 * so it has to run before them. ToolData lengths are divided by 1000 before they are combined with
 * tracking-point coordinates, and radii are multiplied by 1000 for Offset2D.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TopSolid.Kernel.Automating;
using GalviDex.WTCAMInterface;

namespace GalviDex.WTTopSolidCAMInterface
{
    /// <summary>
    /// Threading insert: one tracking point chosen by mask number, with a Z rotation and an
    /// optional half-turn about Y picked from the mask number and hand of tool.
    /// </summary>
    public class TopSolidThreadingInsert : TopSolidInsert
    {
        public TopSolidThreadingInsert(toolDataContainer toolData) : base(toolData) { }

        public override double SumArcInfluence
        {
            // Removes this part's own arc influence from the tool-wide sum, leaving the influence
            // of the other parts.
            get => ToolData.SumArcInfluence - ToolData.PartNG.ArcInfluence;
        }

        public override double DraftAngle { get => 0; }

        /// <summary>
        /// Both fields are written only by RotateAndTranslate; before it runs they stay false and
        /// 0, so the frame and offsets come out unflipped and unrotated.
        /// </summary>
        private bool rotY180 = false;
        private double insertZRot = 0.0;
        /// <summary>
        /// The frame's X axis lies in the XY plane at insertZRot degrees; with a flip, X and Z are
        /// both negated and Y is derived from them with ^. A flipped origin sits at z =
        /// -NeckDia/1000, matching the NeckDia shift that RotateAndTranslate applies before its
        /// half-turn.
        /// </summary>
        public override Frame3D CuttingEdgeOriginFrame()
        {
            Direction3D xDir = new();
            xDir.X = Math.Cos(insertZRot * TopSolidCAM.DEG2RAD);
            xDir.Y = Math.Sin(insertZRot * TopSolidCAM.DEG2RAD);
            xDir.Z = 0;

            var or = OriginPoint();
            Frame3D locationFrame = new();

            locationFrame.ZDirection = rotY180 ? -Direction3D.DZ : Direction3D.DZ;
            locationFrame.XDirection = rotY180 ? -xDir : xDir;
            locationFrame.YDirection = (Direction3D)(locationFrame.XDirection ^ locationFrame.ZDirection);
            locationFrame.Origin = new Point3D(or.X, or.Y, rotY180 ? -ToolData.PartCut.NeckDia / 1000 : 0);

            return locationFrame;
        }

        /// <summary>
        /// Masks in SKJMasksWith90DegAngeledCuttingTip use the first tracking point and all others
        /// use the third, so at least one or three tracking points must exist.
        /// </summary>
        private TopSolidSegmentCornerRadius MainTrackingPoint
        {
            get
            {
                return SKJMasksWith90DegAngeledCuttingTip.Contains(ToolData.PartCut.MasksSubNr)
                    ? InsertData.TrackingPoints[0]
                    : InsertData.TrackingPoints[2];
            }
        }

        private System.Windows.Media.Media3D.Point3D OriginPoint()
        {
            var mainTP = MainTrackingPoint;

            // point for origin at cutting edge of insert
            if (SKJMasksWith90DegAngeledCuttingTip.Contains(ToolData.PartCut.MasksSubNr))
            {
                TopSolid.Kernel.Automating.Point2D cp1 = mainTP.CircleCenter;
                return new System.Windows.Media.Media3D.Point3D(cp1.X, cp1.Y + mainTP.Radius, 0);
            }

            TopSolid.Kernel.Automating.Point2D cp = mainTP.CircleCenter;

            System.Windows.Media.Media3D.Point3D p = new();
            // Example: CArc 60 gives 90 - 60 + 180 = 210 degrees, so with radius 0.0002 the point
            // lies about (-0.000173, -0.0001) from the circle center.
            double slopeQuad = 90.0 - (180.0 - ToolData.PartCut.CArc) / 2.0 + 180.0;
            p.X = Math.Cos(slopeQuad * TopSolidCAM.DEG2RAD) * mainTP.Radius;
            p.Y = Math.Sin(slopeQuad * TopSolidCAM.DEG2RAD) * mainTP.Radius;
            p.Offset(cp.X, cp.Y, 0);
            return p;
        }

        public override Transform3D RotateAndTranslate()
        {
            var mainTP = MainTrackingPoint;

            System.Windows.Media.Media3D.Vector3D offset = new();
            // Mask 151 rotates by -60 degrees with a +radius Y offset and flips only for a left
            // hand. Mask 150 rotates by 30, and any other mask by 90; those two shift by -radius
            // in X for a right hand and +radius for a left hand, with opposite flips. A hand that
            // is neither Right nor Left gets no offset and keeps the rotY180 value from an earlier
            // call.
            if (ToolData.PartNG.MasksSubNr == 151)
            {
                insertZRot = -60.0;
                offset = new System.Windows.Media.Media3D.Vector3D(0, mainTP.Radius, 0);
                if (HandOfTool == Sense.Right)
                {
                    rotY180 = false;
                }
                else if (HandOfTool == Sense.Left)
                {
                    rotY180 = true;
                }
            }
            else if (ToolData.PartNG.MasksSubNr == 150)
            {
                insertZRot = 30.0;
                if (HandOfTool == Sense.Right)
                {
                    offset = new System.Windows.Media.Media3D.Vector3D(-mainTP.Radius, 0, 0);
                    rotY180 = true;
                }
                else if (HandOfTool == Sense.Left)
                {
                    offset = new System.Windows.Media.Media3D.Vector3D(mainTP.Radius, 0, 0);
                    rotY180 = false;
                }
            }
            else
            {
                insertZRot = 90.0;
                if (HandOfTool == Sense.Right)
                {
                    offset = new System.Windows.Media.Media3D.Vector3D(-mainTP.Radius, 0, 0);
                    rotY180 = false;
                }
                else if (HandOfTool == Sense.Left)
                {
                    offset = new System.Windows.Media.Media3D.Vector3D(mainTP.Radius, 0, 0);
                    rotY180 = true;
                }
            }

            // First moves the main corner's circle center to the origin. The rotation about -Z by
            // insertZRot turns the frame X axis, which sits at +insertZRot, back onto global X.
            Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(-mainTP.CircleCenter.X, -mainTP.CircleCenter.Y, 0));
            Matrix.Rotate(new System.Windows.Media.Media3D.Quaternion(new System.Windows.Media.Media3D.Vector3D(0, 0, -1), insertZRot));

            // The Z shift by NeckDia/1000 is applied before the 180-degree turn about Y; the
            // rotation and offset above must already be in place.
            if (rotY180)
            {
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(0, 0, ToolData.PartCut.NeckDia / 1000));
                Matrix.Rotate(new System.Windows.Media.Media3D.Quaternion(new System.Windows.Media.Media3D.Vector3D(0, 1, 0), 180));
            }

            Matrix.Translate(offset);

            ApplyStandartRotAndTranslation();

            return this.ToTopSolidTransformation();
        }

        /// <summary>
        /// Axis directions come from the Vector2D that | forms between each tangent point of the
        /// main corner and its neighbouring corner. A left hand takes X from the Start side and Z
        /// from the End side, and a right hand swaps them. Any other hand leaves both as default
        /// Direction3D values.
        /// </summary>
        public override List<TopSolidTurningToolOffset> ToolOffsets()
        {
            var mainTP = MainTrackingPoint;

            Direction3D xDir = new();
            Direction3D zDir = new();

            if (HandOfTool == Sense.Left)
            {
                Vector2D xv = mainTP.Start | mainTP.AdjacentBefore;
                xDir = (Direction3D)new Vector3D(xv.X, xv.Y, 0);
                Vector2D zv = mainTP.End | mainTP.AdjacentAfter;
                zDir = (Direction3D)new Vector3D(zv.X, zv.Y, 0);
            }
            else if (HandOfTool == Sense.Right)
            {
                Vector2D zv = mainTP.Start | mainTP.AdjacentBefore;
                zDir = (Direction3D)new Vector3D(zv.X, zv.Y, 0);
                Vector2D xv = mainTP.End | mainTP.AdjacentAfter;
                xDir = (Direction3D)new Vector3D(xv.X, xv.Y, 0);
            }

            // Uses the same flip flag and NeckDia shift as CuttingEdgeOriginFrame, so both report
            // the same Z level.
            double zPositionCorrection = rotY180 ? -ToolData.PartCut.NeckDia / 1000.0 : 0;
            var p = OriginPoint();
            Point3D point2 = new(p.X, p.Y, zPositionCorrection);

            TopSolidTurningToolOffset offset = new()
            {
                PlungeDirection = new TopSolidAxis3D(new Axis3D(new Point3D(mainTP.Corner.X, mainTP.Corner.Y, zPositionCorrection), xDir)),
                RespectDirection = new TopSolidAxis3D(new Axis3D(new Point3D(mainTP.Corner.X, mainTP.Corner.Y, zPositionCorrection), zDir)),
                Offset2D = 0,
                Offset3D = 0,
                OffsetDescription = HandOfTool == Sense.Left ? "Left" : "Right",
                PointCompensation = new TopSolidPoint(point2),
                PlaneCompensation = new TopSolidPlane(new Plane3D(point2, -Direction3D.DX, Direction3D.DY))
            };

            return new List<TopSolidTurningToolOffset>() { offset };
        }

    }

    public class GroovingOffset
    {
        public TopSolidToolOffset Right;
        public TopSolidToolOffset Left;
    }

    /// <summary>
    /// A round grooving insert has one tracking point, kept in Neutral with Round set; otherwise
    /// Right and Left hold the two working corners.
    /// </summary>
    public class GroovingTP
    {
        public TopSolidSegmentCornerRadius Right;
        public TopSolidSegmentCornerRadius Left;
        public TopSolidSegmentCornerRadius Neutral;
        public bool Round;

        public void SetTP(TopSolidSegmentCornerRadius rightTp, TopSolidSegmentCornerRadius leftTp)
        {
            Right = rightTp;
            Left = leftTp;
        }
    }

    public class TopSolidGroovingInsert : TopSolidInsert
    {
        public TopSolidGroovingInsert(toolDataContainer toolData) : base(toolData) { }

        public override double DraftAngle { get => ToolData.PartCut.CFreeArc * TopSolidCAM.DEG2RAD; }

        public override double SumArcInfluence
        {
            get => ToolData.SumArcInfluence - ToolData.PartNG.ArcInfluence;
        }

        /// <summary>
        /// Keeps the sign mapping of XInfluence while the absolute arc influence is below 90 and
        /// swaps it from 90 up. Example: XInfluence 5 with ArcInfluence 30 gives Right, and with
        /// ArcInfluence -120 gives Left. XInfluence 0 counts as not positive.
        /// </summary>
        public Sense CuttingEdgeOriginSense
        {
            get
            {
                double groovingInfluence = Math.Abs(ToolData.PartNG.ArcInfluence);

                if (groovingInfluence == 0.0)
                {
                    return ToolData.PartNG.XInfluence > 0 ? Sense.Right : Sense.Left;
                }
                else if (groovingInfluence > 0 && groovingInfluence < 90)
                {
                    return ToolData.PartNG.XInfluence > 0 ? Sense.Right : Sense.Left;
                }
                else
                {
                    return ToolData.PartNG.XInfluence > 0 ? Sense.Left : Sense.Right;
                }
            }
        }

        /// <summary>
        /// With one tracking point the result is round and neutral. With two or more, a right-hand
        /// cut takes the last two points (second-to-last as right, last as left), e.g. points 2 and
        /// 3 of four, and any other sense takes points 0 and 1. With none, all three stay null and
        /// Round is false.
        /// </summary>
        public GroovingTP GetTPs()
        {
            GroovingTP tps = new();
            TopSolidSegmentCornerRadius rightTp = null;
            TopSolidSegmentCornerRadius leftTp = null;
            TopSolidSegmentCornerRadius neutralTp = null;
            if (InsertData.TrackingPoints.Count == 1)
            {
                neutralTp = InsertData.TrackingPoints[0];
                tps.Round = true;
            }
            else if (InsertData.TrackingPoints.Count >= 2)
            {
                if (ToolData.PartCut.Sense == (int)Sense.Right)
                {
                    var reverseRl = TakeLast(InsertData.TrackingPoints, 2).ToList();
                    rightTp = reverseRl[0];
                    leftTp = reverseRl[1];
                }
                else
                {
                    rightTp = InsertData.TrackingPoints[0];
                    leftTp = InsertData.TrackingPoints[1];
                }
                tps.Round = false;
            }
            tps.Neutral = neutralTp;
            tps.SetTP(rightTp, leftTp);
            return tps;
        }

        public override List<TopSolidTurningToolOffset> ToolOffsets()
        {
            List<TopSolidTurningToolOffset> offsets = new();

            // No tracking points means no offsets; this return comes before GetTPs would hand back
            // null corners.
            if (InsertData.TrackingPoints.Count == 0)
            {
                return offsets;
            }

            GroovingTP tps = GetTPs();
            if (tps == null)
            {
                return null;
            }

            if (tps.Round)
            {
                offsets.Add(CreateOffset(tps.Neutral, Sense.Right, tps.Round));
                offsets.Add(CreateOffset(tps.Neutral, Sense.Left, tps.Round));
            }
            else
            {
                offsets.Add(CreateOffset(tps.Right, Sense.Right, tps.Round));
                offsets.Add(CreateOffset(tps.Left, Sense.Left, tps.Round));
            }

            return offsets;
        }

        /// <summary>
        /// Anchors every axis and the compensation point at the corner's circle center at z = 0. A
        /// round insert faces -X for both senses, while a square one faces -Y on the right and +Y
        /// on the left. Offset2D turns the radius into millimetres, e.g. 0.0004 becomes 0.4.
        /// </summary>
        private TopSolidTurningToolOffset CreateOffset(TopSolidSegmentCornerRadius tps, Sense sense, bool round)
        {
            Point3D point = new(tps.CircleCenter.X, tps.CircleCenter.Y, 0);

            TopSolidTurningToolOffset offset = new();

            if (round)
            {
                offset.RespectDirection = new TopSolidAxis3D(new Axis3D(point, -Direction3D.DX));
            }
            else switch (sense)
                {
                    case Sense.Right:
                        offset.RespectDirection = new TopSolidAxis3D(new Axis3D(point, -Direction3D.DY));
                        break;
                    case Sense.Left:
                        offset.RespectDirection = new TopSolidAxis3D(new Axis3D(point, Direction3D.DY));
                        break;
                }

            offset.PlungeDirection = new TopSolidAxis3D(new Axis3D(point, -Direction3D.DX));
            offset.Offset2D = tps.Radius * 1000;
            offset.OffsetDescription = sense.ToString();
            offset.PointCompensation = new TopSolidPoint(point);
            offset.PlaneCompensation = new TopSolidPlane(new Plane3D(point, -Direction3D.DX, Direction3D.DY));


            return offset;
        }

        /// <summary>
        /// Skips all but the last n items, e.g. 5 items with n = 2 skip 3; fewer than n items are
        /// all kept.
        /// </summary>
        static IEnumerable<TSource> TakeLast<TSource>(IEnumerable<TSource> source, int n)
        {
            return source.Skip(Math.Max(0, source.Count() - n));
        }

        /// <summary>
        /// A round insert uses the neutral corner's center. Otherwise CuttingEdgeOriginSense
        /// chooses the right or left corner, and these frames need non-null corners, so at least
        /// two tracking points must exist.
        /// </summary>
        public override Frame3D CuttingEdgeOriginFrame()
        {
            var tps = GetTPs();
            if (tps.Round)
            {
                return new Frame3D(
                    new Point3D(tps.Neutral.CircleCenter.X, tps.Neutral.CircleCenter.Y, 0),
                    Direction3D.DY, -Direction3D.DX, Direction3D.DZ);
            }
            switch (CuttingEdgeOriginSense)
            {
                case Sense.Right:
                    return GetFrame(tps.Right);
                case Sense.Left:
                    // Left corners on the 90-degree SKJ masks get axes -DX, -DY instead of DY,
                    // -DX; the Z axis stays DZ either way.
                    return SKJMasksWith90DegAngeledCuttingTip.Contains(ToolData.PartCut.MasksSubNr)
                        ? GetFrameFor90DegAngledSKJ(tps.Left)
                        : GetFrame(tps.Left);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private Frame3D GetFrame(TopSolidSegmentCornerRadius tps)
        {
            return new Frame3D(new Point3D(tps.CircleCenter.X, tps.CircleCenter.Y, 0),
                Direction3D.DY, -Direction3D.DX, Direction3D.DZ);
        }

        private Frame3D GetFrameFor90DegAngledSKJ(TopSolidSegmentCornerRadius tps)
        {
            return new Frame3D(new Point3D(tps.CircleCenter.X, tps.CircleCenter.Y, 0),
                -Direction3D.DX, -Direction3D.DY, Direction3D.DZ);
        }

        /// <summary>
        /// Shifts the insert along X by its length, plus a Y shift for some masks, then turns it
        /// about Z by -90 degrees and by ArcInfluence. Both turns share an axis, so the net turn is
        /// ArcInfluence - 90; for example, 90 gives no net turn.
        /// </summary>
        public override Transform3D RotateAndTranslate()
        {
            double angle = ToolData.PartNG.ArcInfluence;

            var mm = ToolData.PartNG.XInfluence;

            var length = ToolData.PartCut.Length;
            var width = ToolData.PartCut.CWidth;
            var raidus = ToolData.PartCut.CRadius;
            var yOffset = ToolData.PartCut.XInfluence;
            var masksSubNr = ToolData.PartCut.MasksSubNr;

            var width2 = width / 2.0;
            var offsetY = 0.0;
            var y = 0.0;

            if (SKJMasksWith90DegAngeledCuttingTip.Contains(ToolData.PartCut.MasksSubNr))
            {
                // Example: length 20 and width 3 give an X shift of (-20 + 1.5) / 1000 = -0.0185,
                // and XInfluence 2 gives a Y shift of -0.002.
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(-length / 1000.0 + width2 / 1000.0, -yOffset / 1000.0, 0));
            }
            else
            {
                // Only these mask numbers with a non-zero XInfluence get a Y shift. For example,
                // mask 121 with length 25 and XInfluence 2 moves by (-0.025, -0.002, 0); other
                // masks move only along X.
                if (new List<int>() { 120, 121, 123, 124, 193, 244 }.Contains(masksSubNr) && yOffset != 0.0)
                {
                    offsetY = -yOffset;
                }

                double x = -length;
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(x / 1000.0 + y / 1000.0, offsetY / 1000.0, 0));

            }


            Matrix.Rotate(new System.Windows.Media.Media3D.Quaternion(new System.Windows.Media.Media3D.Vector3D(0, 0, 1), -90));
            Matrix.Rotate(new System.Windows.Media.Media3D.Quaternion(new System.Windows.Media.Media3D.Vector3D(0, 0, 1), angle));

            ApplyStandartRotAndTranslation();

            return this.ToTopSolidTransformation();
        }
    }

    public class TopSolidISOTurningInsert : TopSolidInsert
    {
        /// <summary>
        /// Written by RotateAndTranslate and read by CuttingEdgeOriginFrame, and through it by
        /// ToolOffsets, so those calls see 0 until RotateAndTranslate has run.
        /// </summary>
        public double CuttingEdgeOriginAngle = 0;

        public TopSolidISOTurningInsert(toolDataContainer toolData) : base(toolData) { }

        public override double DraftAngle { get => ToolData.PartCut.CFreeArc * TopSolidCAM.DEG2RAD; }

        /// <summary>
        /// An explicit MainTPIndex wins. Otherwise a single tracking point is used, or else the
        /// third, which then requires at least three.
        /// </summary>
        private TopSolidSegmentCornerRadius MainTrackingPoint()
        {
            if (InsertData.MainTPIndex != null)
            {
                return InsertData.TrackingPoints[(int)InsertData.MainTPIndex];
            }

            if (InsertData.TrackingPoints.Count == 1)
            {
                return InsertData.TrackingPoints[0];
            }

            return InsertData.TrackingPoints[2];
        }

        public override List<TopSolidTurningToolOffset> ToolOffsets()
        {
            List<TopSolidTurningToolOffset> offsets = new();
            if (InsertData.TrackingPoints.Count == 0)
            {
                return offsets;
            }

            var mainTP = MainTrackingPoint();
            // The frame depends on CuttingEdgeOriginAngle, so the offset's compensation point and
            // plane reflect the last RotateAndTranslate call.
            var locationFrame = CuttingEdgeOriginFrame();
            Direction3D xDir = new();
            Direction3D zDir = new();

            bool isNeutral = InsertData.TrackingPoints.Count == 1;
            bool lengthApplies = ToolData.PartNG.UseLength != 0;
            if (isNeutral)
            {
                // A single tracking point means a neutral insert, and both axes point along the
                // frame's Y direction.
                zDir = xDir = locationFrame.YDirection;
            }
            else
            {
                if (HandOfTool == Sense.Left)
                {
                    Vector2D xv = mainTP.Start | mainTP.AdjacentBefore;
                    xDir = (Direction3D)new Vector3D(xv.X, xv.Y, 0);
                    Vector2D zv = mainTP.End | mainTP.AdjacentAfter;
                    zDir = (Direction3D)new Vector3D(zv.X, zv.Y, 0);
                }
                else if (HandOfTool == Sense.Right)
                {
                    Vector2D zv = mainTP.Start | mainTP.AdjacentBefore;
                    zDir = (Direction3D)new Vector3D(zv.X, zv.Y, 0);
                    Vector2D xv = mainTP.End | mainTP.AdjacentAfter;
                    xDir = (Direction3D)new Vector3D(xv.X, xv.Y, 0);
                }
                else if (isNeutral)
                {
                    Vector2D z = Vector2D.VY;
                    zDir = (Direction3D)new Vector3D(z.X, z.Y, 0);
                    Vector2D x = Vector2D.VY;
                    xDir = (Direction3D)new Vector3D(x.X, x.Y, 0);
                }
                else
                {
                    // A hand that is neither Left nor Right, with several tracking points, gets
                    // the same axes as a right hand.
                    Vector2D zv = mainTP.Start | mainTP.AdjacentBefore;
                    zDir = (Direction3D)new Vector3D(zv.X, zv.Y, 0);
                    Vector2D xv = mainTP.End | mainTP.AdjacentAfter;
                    xDir = (Direction3D)new Vector3D(xv.X, xv.Y, 0);
                }
            }

            // The plunge and respect axes start at the main corner's Corner point, while
            // compensation uses the frame origin at the circle center, in a plane spanned by the
            // frame's X and Y axes.
            TopSolidTurningToolOffset offset = new()
            {
                PlungeDirection = new TopSolidAxis3D(new Axis3D(new Point3D(mainTP.Corner.X, mainTP.Corner.Y, 0), xDir)),
                RespectDirection = new TopSolidAxis3D(new Axis3D(new Point3D(mainTP.Corner.X, mainTP.Corner.Y, 0), zDir)),
                Offset2D = mainTP.Radius * 1000,
                OffsetDescription = HandOfTool.ToString(),
                PointCompensation = new TopSolidPoint(locationFrame.Origin),
                PlaneCompensation = new TopSolidPlane(new Plane3D(locationFrame.Origin, locationFrame.XDirection, locationFrame.YDirection))
            };
            offsets.Add(offset);
            return offsets;
        }

        /// <summary>
        /// The X axis sits at minus CuttingEdgeOriginAngle, so the rotation in RotateAndTranslate
        /// brings it onto global X. Example: an angle of 30 gives X = (0.866, -0.5, 0).
        /// </summary>
        public override Frame3D CuttingEdgeOriginFrame()
        {
            Direction3D xDirection = new()
            {
                X = Math.Cos(-CuttingEdgeOriginAngle * TopSolidCAM.DEG2RAD),
                Y = Math.Sin(-CuttingEdgeOriginAngle * TopSolidCAM.DEG2RAD),
                Z = 0
            };

            TopSolid.Kernel.Automating.Point2D origin2D = MainTrackingPoint().CircleCenter;
            Point3D origin = new(origin2D.X, origin2D.Y, 0);

            Frame3D frame = new();
            frame.ZDirection = Direction3D.DZ;
            frame.XDirection = xDirection;
            frame.YDirection = (Direction3D)(frame.XDirection ^ frame.ZDirection);
            frame.Origin = origin;

            return frame;
        }

        public override Transform3D RotateAndTranslate()
        {
            var trackingPoints = InsertData.TrackingPoints;

            var coordinatesInversionAngle = ToolData.PartNG.CMainArc;
            var angle = ToolData.PartCut.CArc;
            // A negative UseLength marks inverted coordinates; UseLength 0 counts as not inverted.
            bool isInverted = ToolData.PartNG.UseLength < 0;

            TopSolidSegmentCornerRadius mainTP = MainTrackingPoint();
            var mainRadius = mainTP.Radius;
            // Examples with CMainArc 5 and CArc 80: inverted right gives 360 - 80 - 5 = 275 and
            // inverted left or neutral gives 185. Non-inverted left gives 180 - 80 - 5 = 95. A
            // non-inverted neutral hand with CMainArc 0 gives (180 - 80) / 2 = 50.
            if (isInverted)
            {
                if (HandOfTool == Sense.Right)
                {
                    coordinatesInversionAngle = 360.0 - angle - coordinatesInversionAngle;
                }
                else
                {
                    coordinatesInversionAngle += 180.0;
                }
            }
            else
            {
                if (HandOfTool == Sense.Left)
                {
                    coordinatesInversionAngle = 180.0 - angle - coordinatesInversionAngle;
                }
                else if (HandOfTool == Sense.Neutral && coordinatesInversionAngle == 0)
                {
                    coordinatesInversionAngle = (180.0 - angle) / 2.0; // center of segment
                }
            }
            // A missing HorizontalOffsetAngle adds nothing.
            CuttingEdgeOriginAngle = coordinatesInversionAngle + (InsertData.HorizontalOffsetAngle ?? 0.0);
            Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(-mainTP.CircleCenter.X, -mainTP.CircleCenter.Y, 0));

            System.Windows.Media.Media3D.Quaternion q = new(new System.Windows.Media.Media3D.Vector3D(0, 0, 1), CuttingEdgeOriginAngle);
            Matrix.Rotate(q);

            // After the corner's circle center is moved to the origin and rotated, the insert is
            // shifted by its radius: by (+r, +r) for a left hand, by (-r, +r) for a right hand, or
            // (-r, -r) when inverted, and by (0, +r) otherwise.
            if (HandOfTool == Sense.Left)
            {
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(mainRadius, mainRadius, 0));
            }
            else if (HandOfTool == Sense.Right)
            {
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(-mainRadius, isInverted ? -mainRadius : mainRadius, 0));
            }
            else
            {
                Matrix.Translate(new System.Windows.Media.Media3D.Vector3D(0, mainRadius, 0));
            }

            ApplyStandartRotAndTranslation();
            return ToTopSolidTransformation();
        }
    }
}
