using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about element item reference.
	/// It can be used to identify an item of a parametric model.
	/// </summary>
	[AvailableSinceVersion(7, 7, 0, 0)]
	[ComVisible(true)]
	[DataContract]
	public struct ElementItemId : IEquatable<ElementItemId>
	{
		/// <summary>
		/// Constant representing empty item id.
		/// </summary>
		public static readonly ElementItemId Empty = new ElementItemId(ElementId.Empty, ItemLabel.Empty);

		/// <summary>
		/// Initializes a new instance of the <see cref="ElementItemId"/> structure.
		/// </summary>
		/// <param name="inElementId">The element id.</param>
		/// <param name="inItemLabel">The item label.</param>
		public ElementItemId(ElementId inElementId, ItemLabel inItemLabel)
		{
			// Both parts take part in equality and hashing, so two ids with the same element but
			// different labels are distinct keys.
			this.elementId = inElementId;
			// IsEmpty looks only at the label, so an id with a real element and an empty label
			// still reports empty.
			this.itemLabel = inItemLabel;
		}

		/// <summary>
		/// The element id.
		/// </summary>
		[DataMember]
		private ElementId elementId;

		/// <summary>
		/// The item label.
		/// </summary>
		[DataMember]
		private ItemLabel itemLabel;

		/// <summary>
		/// Determines whether two <see cref="ElementItemId"/> are the same.
		/// </summary>
		/// <param name="inElementItemId1">The first element.</param>
		/// <param name="inElementItemId2">The second element.</param>
		/// <returns>Returns true if two <see cref="ElementItemId"/> relate to the same element.</returns>
		public static bool operator ==(ElementItemId inElementItemId1, ElementItemId inElementItemId2)
			=> inElementItemId1.elementId == inElementItemId2.elementId && inElementItemId1.itemLabel == inElementItemId2.itemLabel;

		/// <summary>
		/// Determines whether two  <see cref="ElementItemId"/> are different.
		/// </summary>
		/// <param name="inElementItemId1">The first item id.</param>
		/// <param name="inElementItemId2">The second item id.</param>
		/// <returns>Returns true if two <see cref="ElementItemId"/>  are different.</returns>
		public static bool operator !=(ElementItemId inElementItemId1, ElementItemId inElementItemId2)
			=> inElementItemId1.elementId != inElementItemId2.elementId || inElementItemId1.itemLabel != inElementItemId2.itemLabel;

		/// <summary>
		/// Gets the identifier of the document containing the designated element.
		/// </summary>
		public DocumentId DocumentId => elementId.DocumentId;

		/// <summary>
		/// Gets the identifier of the element.
		/// </summary>
		public ElementId ElementId => elementId;

		/// <summary>
		/// Gets the identifier of the item.
		/// </summary>
		public ItemLabel ItemLabel => itemLabel;

		/// <summary>
		/// Gets the type of the item.
		/// </summary>
		public byte ItemType => itemLabel.Type;

		/// <summary>
		/// Tests whether the element item identifier is empty.
		/// </summary>
		public bool IsEmpty => itemLabel.IsEmpty;

		/// <summary>
		/// Determines whether specified object is equal to the current object.
		/// </summary>
		/// <param name="inObject">The object to compare with.</param>
		/// <returns>Returns true if specified object is equal to the current object.</returns>
		public override bool Equals(object inObject) => inObject is ElementItemId elementItemId && this == elementItemId;

		/// <summary>
		/// Serves as the hash function.
		/// </summary>
		/// <returns>Returns a hash code for the current object.</returns>
		public override int GetHashCode() => elementId.GetHashCode() ^ itemLabel.GetHashCode();

		/// <summary>
		/// Determines whether specified object is equal to the current object.
		/// </summary>
		/// <param name="inObject">The object to compare with.</param>
		/// <returns>Returns true if specified object is equal to the current object.</returns>
		public bool Equals(ElementItemId other) => this == other;
	}
}
