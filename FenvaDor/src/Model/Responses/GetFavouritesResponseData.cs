/*
 * Favourite locations, stamped: left out when the stamp sent is current.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class GetFavouritesResponseData
    {
        public DataStampedResponse<List<FavouriteLocation>> Favourites { get; set; }
    }
}
