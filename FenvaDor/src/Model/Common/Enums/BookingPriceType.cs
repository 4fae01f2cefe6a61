/*
 * Lists booking price kinds, none, quote or bid, numbered from zero.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum BookingPriceType
	{
		None,
		Quote,
		Bid
	}
}
