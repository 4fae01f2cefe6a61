/*
 * Selects whether remarks apply to the pickup or the destination.
 */
namespace FenvaDor
{
	public enum RemarksMode
	{
		Pickup,
		Destination
	}
}
