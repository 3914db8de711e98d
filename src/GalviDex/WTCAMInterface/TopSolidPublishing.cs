/*
 * Builds TopSolid geometry and writes typed publishing values through the TopSolid automation API.
 * TopSolidComplexType subclasses make or fetch a point, plane, frame or axis in a document when
 * CreateObject is called, and they keep the resulting ElementId. TopSolidPublishing subclasses,
 * which are also attributes, write a stored value onto a publishing element with
 * SetPublishingDefinition. A parameterless publishing instance serves as a factory: GetInstObj
 * builds a filled instance from a name and a boxed value, dividing lengths by 1000 and turning
 * degrees into radians. Publishings that reference geometry read the ElementId of a
 * TopSolidComplexType, so that object's CreateObject has to run before GetInstObj.
 */
using System;
using TopSolid.Kernel.Automating;
using TopSolidCAM = GalviDex.WTTopSolidCAMInterface.TopSolidCAM;

namespace GalviDex.WTCAMInterface
{
    /// <summary>
    /// Base of objects that make their element in a document on demand and keep its id, so that
    /// publishings can reference it.
    /// </summary>
    public abstract class TopSolidComplexType
    {
        /// <summary>
        /// Optional element name: the plane and point publishings rename the referenced element to
        /// it when it is not empty.
        /// </summary>
        public string Name;
        /// <summary>
        /// Holds ElementId.Empty until CreateObject runs, and a publishing built from this object
        /// before then carries that empty id.
        /// </summary>
        public ElementId ElementId = ElementId.Empty;

        /// <summary>
        /// Implementations create or fetch the element in docId, store its id in ElementId and
        /// return that same id.
        /// </summary>
        public abstract ElementId CreateObject(DocumentId docId);
    }

    public class TopSolidYOffsetPoint : TopSolidComplexType
    {
        double Y;

        public TopSolidYOffsetPoint(double y)
        {
            this.Y = y;
        }

        public override ElementId CreateObject(DocumentId docId)
        {
            // The point lies on the Y axis: X and Z are fixed at 0 and only Y passes through
            // TopSolidCAM.MMtoMeter.
            ElementId = TopSolidHost.Geometries3D.CreatePoint(docId, new Point3D(0.0, TopSolidCAM.MMtoMeter(Y), 0.0));

            return ElementId;
        }
    }

    public class TopSolidYOffsetPlane : TopSolidComplexType
    {
        double Y;

        public TopSolidYOffsetPlane() { }

        public TopSolidYOffsetPlane(string name, double y)
        {
            Name = name;
            Y = y;
        }

        public override ElementId CreateObject(DocumentId docId)
        {
            // Starting from the absolute frame's origin keeps that frame's X and Z, and only Y is
            // replaced.
            ElementId absoluteFrameId = TopSolidHost.Geometries3D.GetAbsoluteFrame(docId);
            Frame3D frm = TopSolidHost.Geometries3D.GetFrameGeometry(absoluteFrameId);

            Point3D origin = frm.Origin;
            origin.Y = TopSolidCAM.MMtoMeter(Y);

            // The plane contains the X and Z directions, so it lies parallel to the absolute XZ
            // plane at the given Y.
            Plane3D planegeometry = new Plane3D(origin, Direction3D.DX, Direction3D.DZ);
            ElementId = TopSolidHost.Geometries3D.CreatePlane(docId, planegeometry);

            return ElementId;
        }
    }

    /// <summary>
    /// Groups the frame variants, so a frame can be given either as the absolute one or as one
    /// built at a Y offset.
    /// </summary>
    public abstract class TopSolidFrame : TopSolidComplexType
    {
    }

    public class TopSolidFrameAbsolute : TopSolidFrame
    {
        public override ElementId CreateObject(DocumentId docId)
        {
            // Nothing is created here: the id of the document's existing absolute frame is stored
            // and returned.
            ElementId = TopSolidHost.Geometries3D.GetAbsoluteFrame(docId);

            return ElementId;
        }
    }

    public class TopSolidFrameDefined : TopSolidFrame
    {
        double Y;

        public TopSolidFrameDefined(double y)
        {
            Y = y;
        }

        /// <summary>
        /// Only the point's Y is kept and its X and Z are dropped. That Y then goes through the
        /// same MMtoMeter conversion in CreateObject as the y constructor's value.
        /// </summary>
        public TopSolidFrameDefined(Point3D origin) : this(origin.Y) { }

        public override ElementId CreateObject(DocumentId docId)
        {
            // Begins from TopSolidCAM.DefaultFrame3D and overrides only the origin's Y, keeping
            // the default axes.
            Frame3D newframe = TopSolidCAM.DefaultFrame3D;
            newframe.Origin.Y = TopSolidCAM.MMtoMeter(Y);
            ElementId = TopSolidHost.Geometries3D.CreateFrame(docId, newframe);

            return ElementId;
        }
    }

    /// <summary>
    /// Attribute that records a type on a class, field or property, and keeps it unchanged in
    /// TopSolidPublishingType.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
    public class TopSolidParam : Attribute
    {
        public Type TopSolidPublishingType;

        public TopSolidParam(Type topSolidPublishingType)
        {
            this.TopSolidPublishingType = topSolidPublishingType;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
    public abstract class TopSolidPublishing : Attribute
    {
        /// <summary>
        /// Set by each filled constructor. None of the SetPublishingDefinition overrides in this
        /// file read it.
        /// </summary>
        public string PublishingName;

        /// <summary>
        /// Writes this instance's stored value onto the publishing element eltId through
        /// TopSolidHost.
        /// </summary>
        public abstract void SetPublishingDefinition(ElementId eltId);

        /// <summary>
        /// Factory called on a parameterless instance to build a filled one from a name and a boxed
        /// value. The base returns null, which is what TopSolidPublishingSection and
        /// TopSolidPublishingShape give, since neither overrides it.
        /// </summary>
        public virtual TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            return null;
        }
    }

    public class TopSolidPublishingText : TopSolidPublishing
    {
        string PublishingDefinition;

        public TopSolidPublishingText(string publishingName, string publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingText() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // The cast throws InvalidCastException when the value is not a string, while a null
            // value casts to null without throwing.
            return new TopSolidPublishingText(publishingName, (string)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Parameters.SetTextPublishingDefinition(eltId, new SmartText(this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingBoolean : TopSolidPublishing
    {
        bool PublishingDefinition;

        public TopSolidPublishingBoolean(string publishingName, bool publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingBoolean() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // Unboxing needs a boxed bool exactly: any other boxed type throws
            // InvalidCastException, and null throws NullReferenceException.
            return new TopSolidPublishingBoolean(publishingName, (bool)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Parameters.SetBooleanPublishingDefinition(eltId, new SmartBoolean(this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingRealLength : TopSolidPublishing
    {
        public double PublishingDefinition;

        public TopSolidPublishingRealLength(string publishingName, double publishingDefinition)
        {
            this.PublishingName = publishingName;
            // Stored divided by 1000, so 25.0 becomes 0.025, which SetPublishingDefinition passes
            // on as a UnitType.Length value.
            this.PublishingDefinition = publishingDefinition / 1000.0;
        }

        public TopSolidPublishingRealLength() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // The value must be a boxed double, so callers must pass 25.0: a boxed int such as 25
            // throws InvalidCastException even though it would convert.
            return new TopSolidPublishingRealLength(publishingName, (double)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Parameters.SetRealPublishingDefinition(eltId, new SmartReal(UnitType.Length, this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingRealAngle : TopSolidPublishing
    {
        public double PublishingDefinition;

        public TopSolidPublishingRealAngle(string publishingName, double publishingDefinition)
        {
            this.PublishingName = publishingName;
            // Stored in radians: 90 becomes 90 × π/180 ≈ 1.5708, which is passed on as a
            // UnitType.Angle value.
            this.PublishingDefinition = publishingDefinition * (Math.PI / 180);
        }

        public TopSolidPublishingRealAngle() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            return new TopSolidPublishingRealAngle(publishingName, (double)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Parameters.SetRealPublishingDefinition(eltId, new SmartReal(UnitType.Angle, this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingInteger : TopSolidPublishing
    {
        int PublishingDefinition;

        public TopSolidPublishingInteger(string publishingName, int publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingInteger() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // Needs a boxed int: a boxed long or double throws InvalidCastException.
            return new TopSolidPublishingInteger(publishingName, (int)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Parameters.SetIntegerPublishingDefinition(eltId, new SmartInteger(this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingSection : TopSolidPublishing
    {
        ElementId PublishingDefinition;

        /// <summary>
        /// Without a parameterless constructor or a GetInstObj override, a section publishing can
        /// only be made through this constructor.
        /// </summary>
        public TopSolidPublishingSection(string publishingName, ElementId publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Geometries3D.SetSectionPublishingDefinition(eltId, new SmartSection3D(this.PublishingDefinition));
        }
    }

    public class TopSolidPublishingFrame : TopSolidPublishing
    {
        ElementId PublishingDefinition;

        public TopSolidPublishingFrame(string publishingName, ElementId publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingFrame() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // A TopSolidComplexType contributes its current ElementId, so its CreateObject must
            // already have run. Any other value is cast to ElementId.
            if (publishingDefinition is TopSolidComplexType)
            {
                TopSolidComplexType pubDef = publishingDefinition as TopSolidComplexType;
                return new TopSolidPublishingFrame(publishingName, pubDef.ElementId);
            }
            else
                return new TopSolidPublishingFrame(publishingName, (ElementId)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Geometries3D.SetFramePublishingDefinition(eltId, new SmartFrame3D(this.PublishingDefinition, false));
        }
    }

    public class TopSolidPublishingPlane : TopSolidPublishing
    {
        ElementId PublishingDefinition;
        string PublishingDefinitionName;

        public TopSolidPublishingPlane(string publishingName, ElementId publishingDefinition, string publishingDefinitionName=null)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
            this.PublishingDefinitionName = publishingDefinitionName;
        }

        public TopSolidPublishingPlane() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            if (publishingDefinition is TopSolidComplexType)
            {
                TopSolidComplexType pubDef = publishingDefinition as TopSolidComplexType;
                // The complex type's Name travels along so that SetPublishingDefinition can rename
                // the plane. A bare ElementId leaves the name null, and then no rename happens.
                return new TopSolidPublishingPlane(publishingName, pubDef.ElementId, pubDef.Name);
            }
            else
                return new TopSolidPublishingPlane(publishingName, (ElementId)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            // The referenced element is renamed before the publishing is pointed at it, and a null
            // or empty name skips the rename.
            if (!String.IsNullOrEmpty(PublishingDefinitionName))
            {
                TopSolidHost.Elements.SetName(PublishingDefinition, PublishingDefinitionName);
            }
            TopSolidHost.Geometries3D.SetPlanePublishingDefinition(eltId, new SmartPlane3D(this.PublishingDefinition, true));
        }
    }

    public class TopSolidPublishingAxis : TopSolidPublishing
    {
        ElementId PublishingDefinition;

        public TopSolidPublishingAxis(string publishingName, ElementId publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingAxis() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // Unlike the plane and point publishings, the axis publishing does not pass on the
            // complex type's Name.
            if (publishingDefinition is TopSolidComplexType)
                return new TopSolidPublishingAxis(publishingName, ((TopSolidComplexType)publishingDefinition).ElementId);
            return new TopSolidPublishingAxis(publishingName, (ElementId)publishingDefinition);
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Geometries3D.SetAxisPublishingDefinition(eltId, new SmartAxis3D(this.PublishingDefinition, false));
        }
    }

    public class TopSolidPublishingPoint : TopSolidPublishing
    {
        ElementId PublishingDefinition;
        string PublishingDefinitionName;

        public TopSolidPublishingPoint(string publishingName, ElementId publishingDefinition, string publishingDefinitionName)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
            this.PublishingDefinitionName = publishingDefinitionName;
        }

        public TopSolidPublishingPoint() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            if (publishingDefinition is TopSolidComplexType)
            {
                TopSolidComplexType pubDef = publishingDefinition as TopSolidComplexType;
                // The name comes from the complex type, while a bare ElementId gets an empty name,
                // which SetPublishingDefinition treats like null and skips.
                return new TopSolidPublishingPoint(publishingName, pubDef.ElementId, pubDef.Name);
            }
            else
                return new TopSolidPublishingPoint(publishingName, (ElementId)publishingDefinition, "");
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            if (!String.IsNullOrEmpty(PublishingDefinitionName))
            {
                TopSolidHost.Elements.SetName(PublishingDefinition, PublishingDefinitionName);
            }

            TopSolidHost.Geometries3D.SetPointPublishingDefinition(eltId, new SmartPoint3D(this.PublishingDefinition));
        }
    }

    /// <summary>
    /// A geometry given in the document's units (metres), made in the document by create.
    /// </summary>
    public abstract class TopSolidGeometry<T> : TopSolidComplexType
    {
        T Geometry;
        /// <summary>
        /// Creation routine supplied by each subclass. CreateObject calls it on every invocation,
        /// so calling twice makes two elements and ElementId keeps only the second.
        /// </summary>
        Func<DocumentId, T, ElementId> Create;

        protected TopSolidGeometry(T geometry, Func<DocumentId, T, ElementId> create)
        {
            Geometry = geometry;
            Create = create;
        }

        public override ElementId CreateObject(DocumentId docId)
        {
            ElementId = Create(docId, Geometry);
            return ElementId;
        }
    }

    public class TopSolidPoint : TopSolidGeometry<Point3D>
    {
        public TopSolidPoint(Point3D point) : base(point, (docId, p) => TopSolidHost.Geometries3D.CreatePoint(docId, p)) { }
    }

    public class TopSolidPlane : TopSolidGeometry<Plane3D>
    {
        public TopSolidPlane(Plane3D plane) : base(plane, (docId, p) => TopSolidHost.Geometries3D.CreatePlane(docId, p)) { }
    }

    public class TopSolidAxis3D : TopSolidGeometry<Axis3D>
    {
        public TopSolidAxis3D(Axis3D axis) : base(axis, (docId, a) => TopSolidHost.Geometries3D.CreateAxis(docId, a)) { }
    }

    /// <summary>
    /// The cutting edge origin of a tool whose cutter is the revolved shape: a frame of its own in
    /// the cutter document, at the absolute frame's place.
    /// </summary>
    public class TopSolidShapeCutterFrame : TopSolidFrameDefined
    {
        public TopSolidShapeCutterFrame() : base(0) { }
    }

    public class TopSolidPublishingShape : TopSolidPublishing
    {
        ElementId PublishingDefinition;

        public TopSolidPublishingShape(string publishingName, ElementId publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public override void SetPublishingDefinition(ElementId eltId)
        {
            TopSolidHost.Shapes.SetShapePublishingDefinition(eltId, new SmartShape(this.PublishingDefinition));
        }
    }

    /// <summary>
    /// A value of one of the host's enumerations.
    /// </summary>
    public abstract class TopSolidEnumeration
    {
        /// <summary>
        /// Integer code that TopSolidPublishingEnumeration stores and writes as the enumeration
        /// value.
        /// </summary>
        public abstract int Value { get; }
    }

    public enum TopSolidCuttingToolMaterialCategory
    {
        /// <summary>
        /// CuttingToolMaterialCategoryEnum.Value casts this member to int, giving -1.
        /// </summary>
        Unclassified = -1
    }

    public class CuttingToolMaterialCategoryEnum : TopSolidEnumeration
    {
        TopSolidCuttingToolMaterialCategory Category;

        public CuttingToolMaterialCategoryEnum(TopSolidCuttingToolMaterialCategory category)
        {
            Category = category;
        }

        public override int Value
        {
            get { return (int)Category; }
        }
    }

    public class TopSolidPublishingEnumeration : TopSolidPublishing
    {
        int PublishingDefinition;

        public TopSolidPublishingEnumeration(string publishingName, int publishingDefinition)
        {
            this.PublishingName = publishingName;
            this.PublishingDefinition = publishingDefinition;
        }

        public TopSolidPublishingEnumeration() { }

        public override TopSolidPublishing GetInstObj(string publishingName, object publishingDefinition)
        {
            // The value must be a TopSolidEnumeration, and any other type throws
            // InvalidCastException. Its Value, for example -1 for Unclassified, becomes the stored
            // integer.
            return new TopSolidPublishingEnumeration(publishingName, ((TopSolidEnumeration)publishingDefinition).Value);
        }

        /// <summary>
        /// The publishing's enumeration (its Guid) is the one the function defines it with.
        /// </summary>
        public override void SetPublishingDefinition(ElementId eltId)
        {
            // Because the definition is read first, eltId must already hold an enumeration
            // definition: its Guid is kept and only the integer is replaced.
            Guid enumeration = TopSolidHost.Parameters.GetEnumerationPublishingDefinition(eltId).EnumGuid;
            TopSolidHost.Parameters.SetEnumerationPublishingDefinition(eltId, new SmartEnumeration(enumeration, this.PublishingDefinition));
        }
    }
}
