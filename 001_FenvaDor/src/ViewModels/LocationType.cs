using FenvaDor.Model.Common.Globals;
using GalaSoft.MvvmLight.Command;
using FenvaDor.Model.Entities.Supporting;
namespace FenvaDor.ViewModels
{
    /// <summary>
    /// None is 0, the value a location type holds before any role is assigned.
    /// </summary>
    public enum LocationType
    {
        None,
        Pickup,
        Additional,
        Destination
    }
}
