/*
 * Declares an async search returning Google location matches for a query string.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;
using System.Threading.Tasks;

namespace FenvaDor.Droid
{
	public interface ILocationsProvider
	{
		Task<List<GoogleLocation>> GetLocations(string query, bool isDestinationSearch);
	}
}
