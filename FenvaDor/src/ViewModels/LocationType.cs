/*
 * Names which stop of a trip a location fills; None, value 0, is the default.
 */
using GalaSoft.MvvmLight.Command;
namespace FenvaDor.ViewModels
{
    public enum LocationType
    {
        None,
        Pickup,
        Additional,
        Destination
    }
}
