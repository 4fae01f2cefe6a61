/*
 * Two booking option switches, EOA and MOA, as named.
 */
namespace FenvaDor.Model.Entities
{
    public class BookingOptions
    {
        public bool EOA { get; set; }
        public bool MOA { get; set; }
    }
}
