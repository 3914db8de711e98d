using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// This class defines the element identification. 
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public struct ElementId : IEquatable<ElementId>
	{
		#region constructors
		/// <summary>
		/// This constructor builds the identifying object of an element from its document and its identification number.
		/// </summary>
		/// <param name="inDocumentId">
		/// Identifier of the document containing the element.
		/// </param>
		/// <param name="inId">
		/// Identification value of the element.
		/// </param>
		public ElementId(DocumentId inDocumentId, int inId)
		{
			// Both parts are needed to identify an element, because the same id number can appear
			// in different documents.
			documentId = inDocumentId;
			id = inId;
		}

		#endregion

		#region static

		/// <summary>
		/// This read-only property gets an "empty" element identifier, outside any document.
		/// </summary>
		/// <remarks>
		/// ElementId.Empty == ElementId(DocumentId.Empty, 0)
		/// </remarks>
		public static readonly ElementId Empty = new ElementId(TopSolid.Kernel.Automating.DocumentId.Empty, 0);

		/// <summary>
		/// This function determines if two identifying objects of element identify the same elements.
		/// </summary>
		/// <param name="inElementId1">
		/// Identifying object of an element.
		/// </param>
		/// <param name="inElementId2">
		/// Identifying object of an element.
		/// </param>
		/// <returns>
		/// True if the two identifying objects identify the same element, False otherwise.
		/// </returns>
		public static bool operator==(ElementId inElementId1, ElementId inElementId2)
		{
			// Equality compares both the document and the id, so the same number in two documents
			// gives two different elements.
			return inElementId1.documentId == inElementId2.documentId && inElementId1.id == inElementId2.id;
		}

		/// <summary>
		/// This function determines if two identifying objects of element do not identify
		/// the same elements.
		/// </summary>
		/// <param name="inElementId1">
		/// Identifying object of an element.
		/// </param>
		/// <param name="inElementId2">
		/// Identifying object of an element.
		/// </param>
		/// <returns>
		/// True if the two identifying objects do not identify the same element, False otherwise.
		/// </returns>
		public static bool operator!=(ElementId inElementId1, ElementId inElementId2)
		{
			// This is written as the exact negation of operator ==, so the two operators always
			// agree.
			return inElementId1.documentId != inElementId2.documentId || inElementId1.id != inElementId2.id;
		}

		#endregion

		#region member

		/// <summary>
		/// This read-only property gets the identifier of the document containing the element.
		/// </summary>
		/// <returns> Document Id </returns>
		public DocumentId DocumentId
		{
			get { return documentId; }
		}

		/// <summary>
		/// This read-only property gets the identification value of the element.
		/// </summary>
		/// <returns> Element document Id </returns>
		public int Id
		{
			get { return id; }
		}

		/// <summary>
		/// This read-only property determines if the identifying object of the element is empty.
		/// </summary>
		/// <remarks>
		/// Note that an empty identifying object does not identify any element of document, independently 
		/// of the kind of the document and whether it is opened or not.
		/// </remarks>
		/// <returns> True if the identifying object is empty, False otherwise.</returns>
		public bool IsEmpty
		{
			// Only id is checked, so an id of 0 counts as empty even when the document is set,
			// although such a value is not equal to Empty.
			get { return this.id == 0; }
		}
		#endregion

		#region IEquatable<ElementId> Members

		/// <summary>
		/// Indicates whether the current ElementId is equal to another ElementId.
		/// </summary>
		/// <param name="other">A ElementId to compare with this one.</param>
		/// <returns>true if the current Element Id is equal to the other parameter; otherwise, false.</returns>
		public bool Equals(ElementId other)
		{
			// Both Equals overloads go through operator ==, so dictionaries and comparisons agree.
			return this == other;
		}

		/// <summary>
		/// Determines whether one object is equal to another
		/// </summary>
		/// <param name="inObject">the first object</param>
		/// <returns>true if this object is equal to the obj parameter; otherwise, false.</returns>
		public override bool Equals(object inObject)
		{
			// Boxed values of other types, and null, always give false.
			return inObject is ElementId && (this == (ElementId)inObject);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>a 32-bit signed integer hash code</returns>
		public override int GetHashCode()
		{
			// Combining with XOR means that values equal under operator == always have the same
			// hash code.
			return this.documentId.GetHashCode() ^ this.id.GetHashCode();
		}

		#endregion



		#region variables

		/// <summary>
		/// document Id
		/// </summary>
		[DataMember]
		private DocumentId documentId;

		/// <summary>
		/// element Id
		/// </summary>
		[DataMember]
		private int id;
		#endregion
	}
}
