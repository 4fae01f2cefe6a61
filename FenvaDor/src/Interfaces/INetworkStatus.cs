/*
 * Declares a check that reports whether a network connection is available.
 */
namespace FenvaDor.Interfaces
{
    public interface INetworkStatus
    {
        bool DetectIfNetworkConnectionAvailable();
    }
}
