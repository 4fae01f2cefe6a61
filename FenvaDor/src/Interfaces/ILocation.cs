/*
 * Declares a mutable position given as latitude and longitude doubles.
 */
namespace FenvaDor.Interfaces
{
    public interface ILocation
    {
        double Latitude { get; set; }
        double Longitude { get; set; }
    }
}
