namespace fCalc
{
	#region Description
	/// <summary>
	/// Represents a horizontal alignment.
	/// </summary>
	#endregion
	public enum HAlign
	{
		/// <summary>
		/// Declaration order sets the values: Left and Top are 0, Right and Bottom are 2.
		/// </summary>
		Left,
		Middle,
		Right
	}

	#region Description
	/// <summary>
	/// Represents a vertical alignment.
	/// </summary>
	#endregion
	public enum VAlign
	{
		Top,
		Middle,
		Bottom
	}
}
