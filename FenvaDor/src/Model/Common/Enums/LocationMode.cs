/*
 * Marks a location as pickup or destination, stored in one byte.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum LocationMode : byte
	{
		Undefined = 0x00,
		Pickup = 0x01,
		Destination = 0x02
	}
}
