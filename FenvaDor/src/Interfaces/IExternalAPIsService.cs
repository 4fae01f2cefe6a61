/*
 * Declares a generic async call to an external URL, reporting errors through a callback.
 */
namespace FenvaDor.Interfaces
{
    using System;
    using System.Threading.Tasks;

    public interface IExternalAPIsService<TRequest, TResponse>
    {
		Task<TResponse> CallExternalAPI (string url, Action<Exception> errorCallback);
    }
}
