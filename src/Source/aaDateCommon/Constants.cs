namespace ArchestrA.AlarmGrid.Common.Constants
{
	#region Description
	/// <summary>
	/// Description of Constants.
	/// </summary>
	#endregion
	
	public enum TimeFormatType
	{
		/// <summary>
		/// GetFormatType returns this; Error means .NET and % tokens are mixed.
		/// </summary>
		GalletoFormat = 0,
		NETFormat,
		Error,
		Empty
	
	} // ~TimeFormatType

} // ~namespace
