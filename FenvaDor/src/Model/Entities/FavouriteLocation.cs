/*
 * Named saved location with flags for the home-system, new and deleted states.
 */
#region

using FenvaDor.Model.Common;

#endregion

namespace FenvaDor.Model.Entities
{
    public class FavouriteLocation : NameIdentifierPair
    {
        public FavouriteLocation()
        {
            // Address starts non-null so callers can fill its fields without a null check.
            Address = new Address();
        }

        public Address Address { get; set; }

        public bool IsHomeSystemFavourite { get; set; }

        public bool IsNewFavourite { get; set; }

        public bool HasBeenDeleted { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
