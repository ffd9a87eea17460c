namespace RPNCalculations
{
	/// <summary>
	/// Represents the units that convert functions will handle.
	/// </summary>
	#region Description
	/// <summary>
	/// The way of units calculation.
	/// 'Rad' - all conversion functions operates with radians.
	/// 'Deg' - all convertion functions operates with degrees.
	/// </summary>
	#endregion
	public enum CalcMode
	{
		/// <summary>
		/// Degree.
		/// </summary>
		Deg = 0,
		/// <summary>
		/// Radian.
		/// </summary>
		Rad
	}
}
