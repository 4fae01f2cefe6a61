// Part of the backend stand-in (see Program.cs): reading requests and writing answers in the
// app's JSON (Newtonsoft, as the app itself uses), and the session check every call makes.

using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using Newtonsoft.Json;

namespace Backend
{
    public static class Api
    {
        public static AppResponse<T> Ok<T>(T data)
        {
            return new AppResponse<T> { Header = new ResponseHeader { Success = true }, Data = data };
        }

        public static AppResponse<T> Fail<T>(string text, int code = 1)
        {
            return new AppResponse<T> { Header = new ResponseHeader { Success = false, ErrorCode = code, ErrorText = text } };
        }

        public static async Task<T> ReadJson<T>(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body))
            {
                return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
            }
        }

        public static IResult Json(object value, JsonSerializerSettings settings = null)
        {
            return Results.Text(JsonConvert.SerializeObject(value, settings), "application/json");
        }

        /// <summary>
        /// Maps an app call (POST or PUT of an AppRequest envelope). Unless the call is open, the
        /// request must carry a live session token; the handler gets the session's customer.
        /// </summary>
        public static void Call<TRequest, TResponse>(IEndpointRouteBuilder app, BackendState state, string pattern,
                                                     Func<AppRequest<TRequest>, SeedCustomer, HttpContext, AppResponse<TResponse>> handler,
                                                     bool open = false)
        {
            app.MapMethods(pattern, new[] { "POST", "PUT" }, async (HttpContext context) =>
            {
                var request = await ReadJson<AppRequest<TRequest>>(context);
                lock (state.Home)
                {
                    var customer = state.CustomerForToken(request?.Header?.LoginSessionToken);
                    if (!open && customer == null)
                    {
                        return Json(Fail<TResponse>("Invalid session token", (int)ResponseErrorCode.InvalidSessionToken));
                    }
                    return Json(handler(request, customer, context));
                }
            });
        }
    }
}
