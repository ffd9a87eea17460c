namespace fCalc
{
	#region Description
	/// <summary>
	/// Represents a method that performs an unit conversion. It's a delegate of unit conversions. 
	/// </summary>
	#endregion
	public delegate double Conversion(double x);
}
