/*
 * Names the kind of address search being run, with None (value 0) as the default.
 */
namespace FenvaDor.Model.Common.Enums
{
    public enum SearchType
    {
        None,
        PickupAddressSearch,
        DropOffAddressSearch,
        FavouriteAddress,
        NearbyPLaces
    }
}
