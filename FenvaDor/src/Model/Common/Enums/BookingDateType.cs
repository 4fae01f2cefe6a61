/*
 * Defines how a booking time is read: UTC, local, or next available.
 */
namespace FenvaDor.Model.Common.Enums
{
    public enum BookingDateType
    {
        UTC = 0,

        Local = 1,

        NextAvailable = 2
    }
}
