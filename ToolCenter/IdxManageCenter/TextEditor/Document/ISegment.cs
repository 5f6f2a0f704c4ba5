namespace ToolCenter.IdxManageCenter.TextEditor.Document
{
	/// <summary>
	/// This interface specifies a segment in a 'document' that has a
	/// certain begin and end offset.
	/// </summary>
	public interface ISegment
	{
		/// <value>
		/// The start offset of the text-segment.
		/// </value>
		int Offset {
			// Together with Length this gives the end offset: Offset plus Length.
			get;
			set;
		}
		
		
		/// <value>
		/// The length of the text-segment.
		/// </value>
		int Length {
			get;
			set;
		}
	}
}
