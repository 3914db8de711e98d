using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace TopSolid.Kernel.Automating
{
	/// <summary>
	/// Structure containing information about user question.
	/// </summary>
	[AvailableSinceVersion(7, 7, 0, 0)]
	[DataContract]
	[ComVisible(true)]
	public struct UserQuestion
	{
		/// <summary>
		/// The question title.
		/// </summary>
		[DataMember]
		public string Title;

		/// <summary>
		/// The question label.
		/// </summary>
		[DataMember]
		public string Label;

		/// <summary>
		/// The question prompt.
		/// </summary>
		[DataMember]
		public string Prompt;

		/// <summary>
		/// The question flags.
		/// </summary>
		[DataMember]
		public UserQuestionFlags Flags;

		/// <summary>
		/// Initializes a new instance of the <see cref="UserQuestion"/> structure.
		/// </summary>
		/// <param name="inTitle">The question title.</param>
		/// <param name="inLabel">The question label.</param>
		/// <param name="inPrompt">The question prompt.</param>
		/// <param name="inFlags">The question flags.</param>
		public UserQuestion(string inTitle, string inLabel, string inPrompt, UserQuestionFlags inFlags)
		{
			Title = inTitle;
			Label = inLabel;
			Prompt = inPrompt;
			Flags = inFlags;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserQuestion"/> structure.
		/// </summary>
		/// <param name="inTitle">The question title.</param>
		/// <param name="inLabel">The question label.</param>
		/// <param name="inPrompt">The question prompt.</param>
		public UserQuestion(string inTitle, string inLabel, string inPrompt)
		{
			Title = inTitle;
			Label = inLabel;
			Prompt = inPrompt;
			Flags = UserQuestionFlags.None;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserQuestion"/> structure.
		/// </summary>
		/// <param name="inTitle">The question title.</param>
		/// <param name="inLabel">The question label.</param>
		public UserQuestion(string inTitle, string inLabel)
		{
			Title = inTitle;
			Label = inLabel;
			// With no prompt the prompt stays null, not an empty string.
			Prompt = null;
			Flags = UserQuestionFlags.None;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the empty answer is allowed.
		/// </summary>
		public bool AllowsEmpty
		{
			// Each of these properties reads or changes one bit of Flags and keeps the other bits.
			get { return (Flags & UserQuestionFlags.AllowsEmpty) != 0; }
			// Clearing uses the complement mask, so only this bit is reset.
			set { if (value) Flags |= UserQuestionFlags.AllowsEmpty; else Flags &= ~UserQuestionFlags.AllowsEmpty; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the creation of a new object is allowed.
		/// </summary>
		public bool AllowsCreation
		{
			get { return (Flags & UserQuestionFlags.AllowsCreation) != 0; }
			set { if (value) Flags |= UserQuestionFlags.AllowsCreation; else Flags &= ~UserQuestionFlags.AllowsCreation; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether a previous answer is allowed.
		/// </summary>
		public bool AllowsPrevious
		{
			get { return (Flags & UserQuestionFlags.AllowsPrevious) != 0; }
			set { if (value) Flags |= UserQuestionFlags.AllowsPrevious; else Flags &= ~UserQuestionFlags.AllowsPrevious; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the next answer is allowed.
		/// </summary>
		public bool AllowsNext
		{
			get { return (Flags & UserQuestionFlags.AllowsNext) != 0; }
			set { if (value) Flags |= UserQuestionFlags.AllowsNext; else Flags &= ~UserQuestionFlags.AllowsNext; }
		}
	}
}
