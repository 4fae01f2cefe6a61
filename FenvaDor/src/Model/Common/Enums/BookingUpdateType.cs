namespace FenvaDor.Model.Common.Enums
{
	/// <summary>
	/// Order sets the values, so Bid = 0, Tip = 1 and PreferredService = 2.
	/// </summary>
	public enum BookingUpdateType
	{
		/// <summary>
		/// Updates the driver fare.
		/// </summary>
		Bid,

		/// <summary>
		/// Updates the driver tip.
		/// </summary>
		Tip,

		/// <summary>
		/// Updates the prefereed service id.
		/// </summary>
		PreferredService
	}
}
