using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Class containing information about smart boolean.
	/// </summary>
	[AvailableSinceVersion(7, 6, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public class SmartBoolean : SmartObject
	{
		/// <summary>
		/// The type.
		/// </summary>
		[DataMember]
		public SmartBooleanType Type;

		/// <summary>
		/// The value.
		/// </summary>
		[DataMember]
		public bool? Value;

		/// <summary>
		/// The element id.
		/// </summary>
		[DataMember]
		public ElementId ElementId;

		/// <summary>
		/// The item label.
		/// </summary>
		[DataMember]
		public ItemLabel ItemLabel;

		/// <summary>
		/// The formula.
		/// </summary>
		[DataMember]
		public string Formula;

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartBoolean"/> class.
		/// </summary>
		/// <param name="inType">The type.</param>
		/// <param name="inValue">The value.</param>
		/// <param name="inElementId">The element id.</param>
		/// <param name="inItemLabel">The item label.</param>
		/// <param name="inFormula">The formula.</param>
		public SmartBoolean(SmartBooleanType inType, bool? inValue, ElementId inElementId, ItemLabel inItemLabel, string inFormula)
		{
			// No check is made that Type agrees with the fields that are filled in; each shorter
			// constructor below sets one matching combination.
			Type = inType;
			Value = inValue;
			ElementId = inElementId;
			ItemLabel = inItemLabel;
			Formula = inFormula;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartBoolean"/> class.
		/// </summary>
		/// <param name="inValue">The value.</param>
		public SmartBoolean(bool inValue)
		{
			// A basic value leaves ElementId and ItemLabel empty and Formula null.
			Type = SmartBooleanType.Basic;
			Value = inValue;
			ElementId = ElementId.Empty;
			ItemLabel = ItemLabel.Empty;
			Formula = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartBoolean"/> class.
		/// </summary>
		/// <param name="inElementId">The element id.</param>
		public SmartBoolean(ElementId inElementId)
		{
			// An element reference has no value of its own, so Value is null.
			Type = SmartBooleanType.Element;
			Value = null;
			ElementId = inElementId;
			ItemLabel = ItemLabel.Empty;
			Formula = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartBoolean"/> class.
		/// </summary>
		/// <param name="inElementId">The element id.</param>
		/// <param name="inItemLabel">The item label.</param>
		public SmartBoolean(ElementId inElementId, ItemLabel inItemLabel)
		{
			// An item reference needs both the element and the label of the item inside it.
			Type = SmartBooleanType.Item;
			Value = null;
			ElementId = inElementId;
			ItemLabel = inItemLabel;
			Formula = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SmartBoolean"/> class.
		/// </summary>
		/// <param name="inFormula">The formula.</param>
		public SmartBoolean(string inFormula)
		{
			// A formula has no value until it is evaluated, so Value is null.
			Type = SmartBooleanType.Formula;
			Value = null;
			ElementId = ElementId.Empty;
			ItemLabel = ItemLabel.Empty;
			Formula = inFormula;
		}
	}
}
