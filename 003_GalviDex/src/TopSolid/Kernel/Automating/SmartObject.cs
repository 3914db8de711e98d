using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System;
namespace TopSolid.Kernel.Automating
{
    /// <summary>
    /// A smart object used to access to any object of a document.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 6, 0, 0)]
    [KnownType(typeof(SmartAxis2D))]
    [KnownType(typeof(SmartAxis3D))]
    [KnownType(typeof(SmartBoolean))]
    [KnownType(typeof(SmartDirection2D))]
    [KnownType(typeof(SmartDirection3D))]
    [KnownType(typeof(SmartEnumeration))]
    [KnownType(typeof(SmartFrame2D))]
    [KnownType(typeof(SmartFrame3D))]
    [KnownType(typeof(SmartInteger))]
    [KnownType(typeof(SmartPlane3D))]
    [KnownType(typeof(SmartPoint2D))]
    [KnownType(typeof(SmartPoint3D))]
    [KnownType(typeof(SmartProfile3D))]
    [KnownType(typeof(SmartReal))]
    [KnownType(typeof(SmartSection3D))]
    [KnownType(typeof(SmartShape))]
    [KnownType(typeof(SmartText))]
    [KnownType(typeof(SmartUserEnumeration))]
    [ComVisible(true)]
    public abstract class SmartObject
    {
    }

    /// <summary>
    /// A smart shape.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 302, 80)]
    [ComVisible(true)]
    public class SmartShape : SmartObject
    {
        /// <summary>
        /// Type of the smart shape.
        /// </summary>
        [DataMember]
        public SmartShapeType Type;
        /// <summary>
        /// Element from which the smart shape is created.
        /// </summary>
        [DataMember]
        public ElementId ElementId;

        /// <summary>
        /// Creates a smart shape from a type and an element.
        /// </summary>
        /// <param name="inType">Type of the shape</param>
        /// <param name="inElementId">Element from which the shape is created</param>
        public SmartShape(SmartShapeType inType, ElementId inElementId)
        {
            Type = inType;
            ElementId = inElementId;
        }
        /// <summary>
        /// Creates a smart shape as an element.
        /// </summary>
        /// <param name="inElementId">Element from which the shape is created</param>
        public SmartShape(ElementId inElementId)
        {
            // This shortcut always sets the Element type.
            Type = SmartShapeType.Element;
            ElementId = inElementId;
        }
    }

    /// <summary>
    /// Represents the permissions of a user on a PDM object.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    public struct PdmSecurityUserOrGroupPermissions
    {
        /// <summary>
        /// Creates a set of permissions for a user from the login of the user.
        /// </summary>
        /// <param name="inUserLogin">Login of the user</param>
        public PdmSecurityUserOrGroupPermissions(string inUserLogin)
        {
            // A user entry uses PdmObjectId.Empty as its group id, so IsUserGroup is false for it.
            UserLogin = inUserLogin;
            UserGroupId = PdmObjectId.Empty;
            // Every permission starts as Unspecified, and the caller sets only the ones that
            // matter.
            AdministratePermission = PdmSecurityPermission.Unspecified;
            CreatePermission = PdmSecurityPermission.Unspecified;
            ReadPermission = PdmSecurityPermission.Unspecified;
            ModifyPermission = PdmSecurityPermission.Unspecified;
            ModifyReferencesPermission = PdmSecurityPermission.Unspecified;
            ExportPermission = PdmSecurityPermission.Unspecified;
            DeletePermission = PdmSecurityPermission.Unspecified;
            LifeCycleStateChangePermission = PdmSecurityPermission.Unspecified;
            PublishToERPPermission = PdmSecurityPermission.Unspecified;
        }

        /// <summary>
        /// Creates a set of permissions for a group from the PDM id of the group.
        /// </summary>
        /// <param name="inUserGroupId">Id of the group</param>
        public PdmSecurityUserOrGroupPermissions(PdmObjectId inUserGroupId)
        {
            // A group entry carries an empty login; group membership comes only from UserGroupId.
            UserLogin = string.Empty;
            UserGroupId = inUserGroupId;
            AdministratePermission = PdmSecurityPermission.Unspecified;
            CreatePermission = PdmSecurityPermission.Unspecified;
            ReadPermission = PdmSecurityPermission.Unspecified;
            ModifyPermission = PdmSecurityPermission.Unspecified;
            ModifyReferencesPermission = PdmSecurityPermission.Unspecified;
            ExportPermission = PdmSecurityPermission.Unspecified;
            DeletePermission = PdmSecurityPermission.Unspecified;
            LifeCycleStateChangePermission = PdmSecurityPermission.Unspecified;
            PublishToERPPermission = PdmSecurityPermission.Unspecified;
        }

        /// <summary>
        /// Indicates whether the owner of the permissions is a group.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        public bool IsUserGroup()
        {
            // The owner kind depends only on UserGroupId, so a set login is ignored when a group
            // id is also present.
            return !UserGroupId.IsEmpty;
        }

        /// <summary>
        /// Login of the user.
        /// </summary>
        [DataMember]
        public string UserLogin;
        /// <summary>
        /// Id of the group.
        /// </summary>
        [DataMember]
        public PdmObjectId UserGroupId;
        /// <summary>
        /// Rights of administer permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission AdministratePermission;
        /// <summary>
        /// Rights of create permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission CreatePermission;
        /// <summary>
        /// Rights of read permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission ReadPermission;
        /// <summary>
        /// Rights of modify permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission ModifyPermission;
        /// <summary>
        /// Rights of mdofiy reference permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission ModifyReferencesPermission;
        /// <summary>
        /// Rights of export permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission ExportPermission;
        /// <summary>
        /// Rights of delete permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission DeletePermission;
        /// <summary>
        /// Rights of life cycle change permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission LifeCycleStateChangePermission;
        /// <summary>
        /// Rights of publish to  ERP permission.
        /// </summary>
        [DataMember]
        public PdmSecurityPermission PublishToERPPermission;
    }

    /// <summary>
    /// A smart user enumeration.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    public class SmartUserEnumeration : SmartObject
    {
        /// <summary>
        /// Type of the smart enumeration.
        /// </summary>
        [DataMember]
        public SmartUserEnumerationType Type;
        /// <summary>
        /// Enumeration from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public DocumentId EnumId;
        /// <summary>
        /// Indicate whether the value is specified.
        /// </summary>
        [DataMember]
        public int? Value;
        /// <summary>
        /// Element from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public ElementId ElementId;
        /// <summary>
        /// Label of item from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Creates a smart user enumeration from a type, an enumeration, a value, an element and a label.
        /// </summary>
        /// <param name="inType">Type of the enumeration</param>
        /// <param name="inEnumId">Enumeration from which the enumeration is created</param>
        /// <param name="inValue">Indicates whether the value is specified</param>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        /// <param name="inItemLabel">Label of item from which the enumeration is created</param>
        public SmartUserEnumeration(SmartUserEnumerationType inType, DocumentId inEnumId, int? inValue, ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            EnumId = inEnumId;
            Value = inValue;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Creates a basic enumeration from an enumeration and a value.
        /// </summary>
        /// <param name="inEnumId">Enumeration from which the enumeration is created</param>
        /// <param name="inValue">Value of the enumeration item</param>
        public SmartUserEnumeration(DocumentId inEnumId, int inValue)
        {
            // The int widens to int? here, so a Basic enumeration always has a value.
            Type = SmartUserEnumerationType.Basic;
            EnumId = inEnumId;
            Value = inValue;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Creates an element enumeration from an element.
        /// </summary>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        public SmartUserEnumeration(ElementId inElementId)
        {
            Type = SmartUserEnumerationType.Element;
            EnumId = DocumentId.Empty;
            // Element and Item kinds carry no value, and their EnumId is DocumentId.Empty.
            Value = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }
        /// <summary>
        /// Creates an item enumeration from an element and an item label.
        /// </summary>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        /// <param name="inItemLabel">Item from which the enumeration is created</param>
        public SmartUserEnumeration(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartUserEnumerationType.Item;
            EnumId = DocumentId.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }

    /// <summary>
    /// A smart enumeration.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    public class SmartEnumeration : SmartObject
    {
        /// <summary>
        /// Type of the smart enumeration.
        /// </summary>
        [DataMember]
        public SmartEnumerationType Type;
        /// <summary>
        /// Enumeration Guid from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public Guid EnumGuid;
        /// <summary>
        /// Indicate whether the value is specified.
        /// </summary>
        [DataMember]
        public int? Value;
        /// <summary>
        /// Element from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public ElementId ElementId;
        /// <summary>
        /// Label of item from which the smart enumeration is created.
        /// </summary>
        [DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Creates a smart enumeration from a type, an enumeration Guid, a value, an element and a label.
        /// </summary>
        /// <param name="inType">Type of the enumeration</param>
        /// <param name="inEnumGuid">Enumeration Guid from which the enumeration is created</param>
        /// <param name="inValue">Indicates whether the value is specified</param>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        /// <param name="inItemLabel">Label of item from which the enumeration is created</param>
        public SmartEnumeration(SmartEnumerationType inType, Guid inEnumGuid, int? inValue, ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            EnumGuid = inEnumGuid;
            Value = inValue;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Creates a basic enumeration from an enumeration  and a value.
        /// </summary>
        /// <param name="inEnumGuid">Enumeration Guid from which the enumeration is created</param>
        /// <param name="inValue">Value of the enumeration item</param>
        public SmartEnumeration(Guid inEnumGuid, int inValue)
        {
            // A Basic enumeration always carries its value; the element and item label stay empty.
            Type = SmartEnumerationType.Basic;
            EnumGuid = inEnumGuid;
            Value = inValue;
            ElementId = ElementId.Empty;
            ItemLabel = ItemLabel.Empty;
        }

        /// <summary>
        /// Creates an element enumeration from an element.
        /// </summary>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        public SmartEnumeration(ElementId inElementId)
        {
            Type = SmartEnumerationType.Element;
            // Element and Item kinds use Guid.Empty and a null value.
            EnumGuid = Guid.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }
        /// <summary>
        /// Creates an item enumeration from an element and an item label.
        /// </summary>
        /// <param name="inElementId">Element from which the enumeration is created</param>
        /// <param name="inItemLabel">Item from which the enumeration is created</param>
        public SmartEnumeration(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartEnumerationType.Item;
            EnumGuid = Guid.Empty;
            Value = null;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }

    /// <summary>
    /// A Key-Value pair.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 8, 0, 0)]
    [ComVisible(true)]
    public struct KeyValue
    {
        /// <summary>
        /// Creates a Key-Value pair from two strings for the key and the value.
        /// </summary>
        /// <param name="inKey">Key</param>
        /// <param name="inValue">Value</param>
        public KeyValue(string inKey, string inValue)
        {
            Key = inKey;
            Value = inValue;
        }

        /// <summary>
        /// Indicates whether the key and value are specified.
        /// </summary>
        public bool IsEmpty
        {
            // Emptiness depends only on Key, so a pair with a null key but a non-null value still
            // counts as empty.
            get { return Key == null; }
        }

        /// <summary> 
        /// A key / value structure where both the key and the value are not specified.
        /// </summary>
        public static readonly KeyValue Empty = new KeyValue(null, null);

        /// <summary>
        /// Key.
        /// </summary>
        [DataMember]
        public string Key;
        /// <summary>
        /// Value.
        /// </summary>
        [DataMember]
        public string Value;
    }

    /// <summary>
    /// A smart section3D.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 7, 0, 0)]
    [ComVisible(true)]
    public class SmartSection3D : SmartObject
    {
        /// <summary>
        /// Type of the smart section3D.
        /// </summary>
        [DataMember]
        public SmartSection3DType Type;
        /// <summary>
        /// Element from which the smart section3D is created.
        /// </summary>
        [DataMember]
        public ElementId ElementId;
        /// <summary>
        /// Label of item from which the smart section3D is created.
        /// </summary>
        [DataMember]
        public ItemLabel ItemLabel;

        /// <summary>
        /// Creates a smart section3D from a type and an element.
        /// </summary>
        /// <param name="inType">Type of the section3D</param>
        /// <param name="inElementId">Element from which the section3D is created</param>
        /// <param name="inItemLabel">Item from which the section3D is created</param>
        public SmartSection3D(SmartSection3DType inType, ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = inType;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }

        /// <summary>
        /// Creates a model reference smart section3D from an element.
        /// </summary>
        /// <param name="inElementId">Element from which the section3D is created</param>
        public SmartSection3D(ElementId inElementId)
        {
            // Used when the whole element is referenced, so the item label stays empty.
            Type = SmartSection3DType.Element;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
        }
        /// <summary>
        /// Creates an item reference smart section from an element and an item label.
        /// </summary>
        /// <param name="inElementId">Element from which the section3D is created</param>
        /// <param name="inItemLabel">Item from which the section3D is created</param>
        public SmartSection3D(ElementId inElementId, ItemLabel inItemLabel)
        {
            Type = SmartSection3DType.Item;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
        }
    }

    /// <summary>
    /// A smart profile 3D.
    /// </summary>
    [DataContract]
    [AvailableSinceVersion(7, 7, 0, 0)]
    [ComVisible(true)]
    public class SmartProfile3D : SmartObject
    {
        /// <summary>
        /// The type of the smart profile3D.
        /// </summary>
        [DataMember]
        public SmartProfile3DType Type;
        /// <summary>
        /// The smart profile3D which is created from this type of element.
        /// </summary>
        [DataMember]
        public ElementId ElementId;
        /// <summary>
        /// The smart profile3D which is created from this label of item.
        /// </summary>
        [DataMember]
        public ItemLabel ItemLabel;
        /// <summary>
        /// Indicates whether the sketch is inverted.
        /// </summary>
        [DataMember]
        public bool IsReversed;

        /// <summary>
        /// Creates a smart profile3D from a type and an element.
        /// </summary>
        /// <param name="inType">The type of the profile3D</param>
        /// <param name="inElementId">The element of the profile3D</param>
        /// <param name="inItemLabel">The item label of item</param>
        /// <param name="inIsReversed">Indicates whether the profile is inverted</param>
        public SmartProfile3D(SmartProfile3DType inType, ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = inType;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }

        /// <summary>
        /// Creates a reference smart profile from an element.
        /// </summary>
        /// <param name="inElementId">The element of the profile3D</param>
        /// <param name="inIsReversed">Indicates whether the profile is inverted</param>
        public SmartProfile3D(ElementId inElementId, bool inIsReversed)
        {
            // The whole element is the profile here, so no item label is kept.
            Type = SmartProfile3DType.Element;
            ElementId = inElementId;
            ItemLabel = ItemLabel.Empty;
            IsReversed = inIsReversed;
        }
        /// <summary>
        /// Creates an item reference smart profile from an element and an item label.
        /// </summary>
        /// <param name="inElementId">The element of the profile3D</param>
        /// <param name="inItemLabel">The item label of item</param>
        /// <param name="inIsReversed">Indicates whether the profile is inverted</param>
        public SmartProfile3D(ElementId inElementId, ItemLabel inItemLabel, bool inIsReversed)
        {
            Type = SmartProfile3DType.Item;
            ElementId = inElementId;
            ItemLabel = inItemLabel;
            IsReversed = inIsReversed;
        }
    }
}
