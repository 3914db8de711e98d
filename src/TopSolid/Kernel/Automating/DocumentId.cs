using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Represents a document id.
	/// </summary>
	[DataContract]
	[AvailableSinceVersion(7, 6, 0, 0)]
	[ComVisible(true)]
	public struct DocumentId : IEquatable<DocumentId>
	{
		[DataMember]
		private string pdmDocumentId;

		/// <summary>
		/// Returns the pdm id of this document, which may be used to open the document
		/// using IDocuments.Open.
		/// </summary>
		public string PdmDocumentId
		{
			get { return pdmDocumentId; }
		}

		/// <summary>
		/// Is this id empty?
		/// An empty id does not correspond to any document.
		/// </summary>
		public bool IsEmpty
		{
			get { return this.pdmDocumentId == null; }
		}

		/// <summary>
		/// Creates a document id from a pdm id.
		/// </summary>
		/// <param name="inPdmDocumentId">The underlying Pdm id.</param>
		public DocumentId(string inPdmDocumentId)
		{
			// Null and empty strings are both stored as null, so an id built from an empty string
			// equals Empty and reports IsEmpty.
			this.pdmDocumentId = (string.IsNullOrEmpty(inPdmDocumentId) ? null : inPdmDocumentId);
		}

		/// <summary>
		/// Representation of empty id.
		/// </summary>
		public static readonly DocumentId Empty = new DocumentId(null);

		public static bool operator ==(DocumentId inDocumentId1, DocumentId inDocumentId2)
		{
			// Compares the strings by value and is case-sensitive, so ids differing only in case
			// are distinct.
			return inDocumentId1.pdmDocumentId == inDocumentId2.pdmDocumentId;
		}

		public static bool operator !=(DocumentId inDocumentId1, DocumentId inDocumentId2)
		{
			return inDocumentId1.pdmDocumentId != inDocumentId2.pdmDocumentId;
		}

		public override bool Equals(object inObject)
		{
			return inObject is DocumentId && this == (DocumentId)inObject;
		}

		public override int GetHashCode()
		{
			// Empty ids hash to 0, matching the equality rule where two null ids are equal.
			return pdmDocumentId == null ? 0 : pdmDocumentId.GetHashCode();
		}

		public bool Equals(DocumentId other)
		{
			return this == other;
		}
	}
}
