/*
 * Lists booking dispatch states, with zero meaning unknown.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum DispatchStatus
	{
		Unknown = 0,
		Pending = 1,
		PickedUp = 2,
		Completed = 3,
		Cancelled = 4,
		NoPickup = 5,
		Accepted = 6,
		Dispatched = 7,
		AutoDiscard = 8
	}
}
