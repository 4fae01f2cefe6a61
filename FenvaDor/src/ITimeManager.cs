/*
 * Declares a provider of the default time zone identifier as a string.
 */
namespace FenvaDor {
    public interface ITimeManager {
        string GetDefaultTimezoneID();
    }
}
