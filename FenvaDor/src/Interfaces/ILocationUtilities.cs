using FenvaDor.Model.Entities;

namespace FenvaDor.Interfaces
{
    /// <summary>
    /// Distance helpers. The return values are floats.
    /// </summary>
    public interface ILocationUtilities
    {
        /// <summary>
        /// Gets the distance.
        /// </summary>
        /// <returns>The distance.</returns>
        /// <param name="location1Latitude">Location1 latitude.</param>
        /// <param name="location1Longitude">Location1 longitude.</param>
        /// <param name="location2Latitude">Location2 latitude.</param>
        /// <param name="location2Longitude">Location2 longitude.</param>
        float GetDistance(double location1Latitude, double location1Longitude, double location2Latitude, double location2Longitude);

        /// <summary>
        /// Gets the distance.
        /// </summary>
        /// <returns>The distance.</returns>
        /// <param name="startLocation">Start location.</param>
        /// <param name="endLocation">End location.</param>
        float GetDistance(GEOLocation startLocation, GEOLocation endLocation);
        /// <summary>
        /// Country code for the device's current location.
        /// </summary>
        string GetCountryCode();
    }
}
