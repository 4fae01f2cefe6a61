/*
 * Declares an async request for route details between pickup and destination, returned as text.
 */
namespace FenvaDor.Interfaces
{
    using System;
    using System.Threading.Tasks;
    using FenvaDor.Model.Entities;

    public interface IRoute
    {
        Task<string> GetRouteDetails(GEOLocation pickupLocation, GEOLocation destination, Action<Exception> callback);
    }
}
