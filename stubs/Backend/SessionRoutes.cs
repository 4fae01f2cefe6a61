// Part of the backend stand-in (see Program.cs): api/AppSession/ (log in, open-auth log in, log
// out, push registration).

using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;

namespace Backend
{
    public static class SessionRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<LoginRequestData, LoginResponseData>(app, state, "/{group}/api/AppSession/Login", (request, _, __) =>
            {
                var customer = state.Seed.Customers.FirstOrDefault(c => string.Equals(c.Customer.Email, request.Data?.UserName, StringComparison.OrdinalIgnoreCase));
                if (customer == null || string.IsNullOrEmpty(customer.Password) || customer.Password != request.Data.Password)
                {
                    return Api.Fail<LoginResponseData>("The user name or password is incorrect.");
                }
                return Api.Ok(LoginAnswer<LoginResponseData>(state, customer));
            }, open: true);

            Api.Call<OpenAuthLoginRequestData, OpenAuthLoginResponseData>(app, state, "/{group}/api/AppSession/OpenAuthLogin", (request, _, __) =>
            {
                var identity = request.Data?.Customer;
                var customer = state.Seed.Customers.FirstOrDefault(c => c.Customer.IsOpenAuthCustomer
                                                                        && c.Customer.OAuthProviderType == identity?.OAuthProviderType
                                                                        && c.Customer.OAuthProviderUserID == identity?.OAuthProviderUserID);
                if (customer == null)
                {
                    return Api.Fail<OpenAuthLoginResponseData>("No customer is registered with this identity.", (int)ResponseErrorCode.InvalidOpenAuthUser);
                }
                return Api.Ok(LoginAnswer<OpenAuthLoginResponseData>(state, customer));
            }, open: true);

            Api.Call<LogoutRequestData, LogoutResponseData>(app, state, "/{group}/api/AppSession/Logout", (request, customer, __) =>
            {
                state.Sessions.Remove(request.Header.LoginSessionToken);
                return Api.Ok(new LogoutResponseData());
            });

            Api.Call<ConfigurePushNotificationsRequestData, ConfigurePushNotificationsResponseData>(app, state, "/{group}/api/AppSession/ConfigurePushNotifications", (request, customer, __) =>
            {
                state.PushRegistrations.RemoveAll(r => r.DeviceID == request.Header.DeviceID);
                state.PushRegistrations.Add(new PushRegistration { CustomerID = customer.Customer.CustomerID, DeviceID = request.Header.DeviceID, Context = request.Data.Context });
                return Api.Ok(new ConfigurePushNotificationsResponseData());
            });
        }

        private static T LoginAnswer<T>(BackendState state, SeedCustomer customer) where T : LoginResponseData, new()
        {
            return new T
            {
                SessionToken = state.StartSession(customer),
                Customer = customer.Customer,
                RemoteSettings = state.Seed.RemoteSettings
            };
        }
    }
}
