// Part of the backend stand-in (see Program.cs): api/Customer/, api/Registration/ (customers, verification, favourites, booking defaults).

using FenvaDor;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;

namespace Backend
{
    public static class CustomerRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            MapRegistration(app, state);
            MapCustomer(app, state);
            MapFavourites(app, state);
        }

        private static void MapRegistration(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<RegisterCustomerRequestData, RegisterCustomerResponseData>(app, state, "/{group}/api/Registration/RegisterCustomer", (request, _, __) =>
            {
                var details = request.Data?.Customer;
                if (string.IsNullOrWhiteSpace(details?.Email) || string.IsNullOrWhiteSpace(details.FirstName))
                {
                    return Api.Fail<RegisterCustomerResponseData>("A name and an email are required.");
                }
                if (state.CustomerByEmail(details.Email) != null)
                {
                    return Api.Fail<RegisterCustomerResponseData>("A customer with this email is already registered.");
                }
                if ((request.Data.Password ?? "").Length < 6)
                {
                    return Api.Fail<RegisterCustomerResponseData>("The password needs at least 6 characters.");
                }
                var customer = new CustomerDetails { CustomerID = NextCustomerID(state), IsActive = true, TAndCAccepted = true, Settings = new CustomerSettings() };
                customer.Clone(details);
                state.Seed.Customers.Add(new SeedCustomer { Password = request.Data.Password, Customer = customer });
                state.SendVerification(customer.Email);
                return Api.Ok(new RegisterCustomerResponseData { CustomerID = customer.CustomerID });
            }, open: true);

            Api.Call<CustomerVerificationRequestData, VerifyCustomerResponseData>(app, state, "/{group}/api/Registration/VerifyCustomer", (request, _, __) =>
            {
                var customer = Unverified(state, request.Data?.Email);
                if (customer == null)
                {
                    return Api.Fail<VerifyCustomerResponseData>("No registration waits for verification with this email.");
                }
                if (request.Data.VerificationCode != state.LastVerificationCode(customer.Customer.Email))
                {
                    return Api.Fail<VerifyCustomerResponseData>("The verification code is not correct.");
                }
                customer.Customer.IsVerified = true;
                return Api.Ok(new VerifyCustomerResponseData());
            }, open: true);

            Api.Call<CustomerVerificationRequestData, ResendVerificationResponseData>(app, state, "/{group}/api/Registration/ResendVerification", (request, _, __) =>
            {
                var customer = Unverified(state, request.Data?.Email);
                if (customer == null)
                {
                    return Api.Fail<ResendVerificationResponseData>("No registration waits for verification with this email.");
                }
                state.SendVerification(customer.Customer.Email);
                return Api.Ok(new ResendVerificationResponseData());
            }, open: true);

            Api.Call<CustomerVerificationRequestData, CancelRegistrationResponseData>(app, state, "/{group}/api/Registration/CancelRegistration", (request, _, __) =>
            {
                var customer = Unverified(state, request.Data?.Email);
                if (customer == null || customer.Customer.CustomerID != request.Data.UserID)
                {
                    return Api.Fail<CancelRegistrationResponseData>("No registration waits for verification with this email and user.");
                }
                state.Seed.Customers.Remove(customer);
                state.Seed.CustomerData.Remove(customer.Customer.CustomerID);
                return Api.Ok(new CancelRegistrationResponseData());
            }, open: true);

            Api.Call<ForgottenPasswordRequestData, SendForgottenPasswordEmailResponseData>(app, state, "/{group}/api/Customer/SendForgottenPasswordEmail", (request, _, __) =>
            {
                var customer = state.CustomerByEmail(request.Data?.Email);
                if (customer == null)
                {
                    return Api.Fail<SendForgottenPasswordEmailResponseData>("No customer is registered with this email.");
                }
                state.SentPasswordEmails.Add(customer.Customer.Email);
                return Api.Ok(new SendForgottenPasswordEmailResponseData { NotificationType = ForgottenPasswordNotificationType.EMail, message = "A password reset email has been sent to " + customer.Customer.Email + "." });
            }, open: true);
        }

        private static void MapCustomer(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<object, GetCustomerDetailsResponseData>(app, state, "/{group}/api/Customer/GetDetails", (request, customer, __) => Api.Ok(new GetCustomerDetailsResponseData { Customer = customer.Customer }));

            Api.Call<CustomerDetails, ChangeCustomerDetailsResponseData>(app, state, "/{group}/api/Customer/ChangeDetails", (request, customer, __) =>
            {
                var details = request.Data;
                if (string.IsNullOrWhiteSpace(details?.FirstName) || string.IsNullOrWhiteSpace(details.Email))
                {
                    return Api.Fail<ChangeCustomerDetailsResponseData>("A name and an email are required.");
                }
                var owner = state.CustomerByEmail(details.Email);
                if (owner != null && owner != customer)
                {
                    return Api.Fail<ChangeCustomerDetailsResponseData>("A customer with this email is already registered.");
                }
                customer.Customer.FirstName = details.FirstName;
                customer.Customer.LastName = details.LastName;
                customer.Customer.Email = details.Email;
                customer.Customer.ContactNumber = details.ContactNumber;
                customer.Customer.Settings = details.Settings ?? customer.Customer.Settings;
                return Api.Ok(new ChangeCustomerDetailsResponseData { Customer = customer.Customer, Message = "Your details have been updated." });
            });

            Api.Call<ChangePasswordRequestData, ChangePasswordResponseData>(app, state, "/{group}/api/Customer/ChangePassword", (request, customer, __) =>
            {
                if (!string.Equals(request.Data?.UserName, customer.Customer.Email, StringComparison.OrdinalIgnoreCase) || request.Data.Password != customer.Password)
                {
                    return Api.Fail<ChangePasswordResponseData>("The current password is not correct.");
                }
                if ((request.Data.NewPassword ?? "").Length < 6)
                {
                    return Api.Fail<ChangePasswordResponseData>("The password needs at least 6 characters.");
                }
                customer.Password = request.Data.NewPassword;
                return Api.Ok(new ChangePasswordResponseData());
            });

            Api.Call<object, GetCustomerDefaultsResponseData>(app, state, "/{group}/api/Customer/GetDefaults", (request, customer, __) =>
                Api.Ok(new GetCustomerDefaultsResponseData { BookingDefaults = state.DataOf(customer).BookingDefaults ?? new CustomerBookingDefaults() }));

            Api.Call<ChangeCustomerDefaultsRequestData, ChangeCustomerDefaultsResponseData>(app, state, "/{group}/api/Customer/ChangeDefaults", (request, customer, __) =>
            {
                var defaults = request.Data?.BookingDefaults;
                if (defaults == null)
                {
                    return Api.Fail<ChangeCustomerDefaultsResponseData>("No booking defaults were given.");
                }
                var fleet = state.Seed.Fleets.FirstOrDefault(f => f.Identifier == defaults.FleetID);
                if (defaults.FleetID != null && fleet == null)
                {
                    return Api.Fail<ChangeCustomerDefaultsResponseData>("Fleet " + defaults.FleetID + " is not known.");
                }
                if (defaults.CarTypeID != null && fleet?.CarTypes.Any(c => c.Identifier == defaults.CarTypeID) != true)
                {
                    return Api.Fail<ChangeCustomerDefaultsResponseData>("Car type " + defaults.CarTypeID + " is not offered by the fleet.");
                }
                var data = state.DataOf(customer);
                data.BookingDefaults = defaults;
                data.Account = request.Data.Account ?? data.Account;
                return Api.Ok(new ChangeCustomerDefaultsResponseData());
            });

            Api.Call<object, GetAccountDetailsResponseData>(app, state, "/{group}/api/Customer/GetAccountDetails", (request, customer, __) =>
                Api.Ok(new GetAccountDetailsResponseData { Account = state.DataOf(customer).Account }));

            Api.Call<AccountDetails, ChangeAccountDetailsResponseData>(app, state, "/{group}/api/Customer/ChangeAccountDetails", (request, customer, __) =>
            {
                if (!AccountRoutes.Authenticates(state, request.Data))
                {
                    return Api.Fail<ChangeAccountDetailsResponseData>("The account details are not valid.");
                }
                state.DataOf(customer).Account = request.Data;
                return Api.Ok(new ChangeAccountDetailsResponseData());
            });
        }

        private static void MapFavourites(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<DataStampRequestData, GetFavouritesResponseData>(app, state, "/{group}/api/Customer/GetFavourites", (request, customer, __) =>
                Api.Ok(new GetFavouritesResponseData { Favourites = BackendState.Stamped(state.DataOf(customer).Favourites, request.Data?.DataStamp) }));

            Api.Call<FavouriteLocation, AddFavouriteResponseData>(app, state, "/{group}/api/Customer/AddFavourite", (request, customer, __) =>
            {
                if (string.IsNullOrWhiteSpace(request.Data?.Name))
                {
                    return Api.Fail<AddFavouriteResponseData>("A favourite needs a name.");
                }
                var favourites = state.DataOf(customer).Favourites;
                request.Data.Identifier = "F" + (favourites.Select(f => int.TryParse(f.Identifier?.Substring(1), out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1);
                request.Data.IsNewFavourite = false;
                favourites.Add(request.Data);
                return Api.Ok(new AddFavouriteResponseData());
            });

            Api.Call<FavouriteLocation, UpdateFavouriteResponseData>(app, state, "/{group}/api/Customer/UpdateFavourite", (request, customer, __) =>
            {
                var favourites = state.DataOf(customer).Favourites;
                var index = favourites.FindIndex(f => f.Identifier == request.Data?.Identifier);
                if (index < 0)
                {
                    return Api.Fail<UpdateFavouriteResponseData>("The favourite is not known.");
                }
                favourites[index] = request.Data;
                return Api.Ok(new UpdateFavouriteResponseData());
            });

            Api.Call<FavouriteLocation, DeleteFavouriteResponseData>(app, state, "/{group}/api/Customer/DeleteFavourite", (request, customer, __) =>
            {
                if (state.DataOf(customer).Favourites.RemoveAll(f => f.Identifier == request.Data?.Identifier) == 0)
                {
                    return Api.Fail<DeleteFavouriteResponseData>("The favourite is not known.");
                }
                return Api.Ok(new DeleteFavouriteResponseData());
            });
        }

        private static SeedCustomer Unverified(BackendState state, string email)
        {
            var customer = state.CustomerByEmail(email);
            return customer?.Customer.IsVerified == false ? customer : null;
        }

        /// <summary>A number no customer has had, even one whose registration was cancelled.</summary>
        private static string NextCustomerID(BackendState state)
        {
            var home = state.Home;
            home.LastCustomerNumber = Math.Max(home.LastCustomerNumber, state.Seed.Customers.Select(c => int.Parse(c.Customer.CustomerID.Substring(1))).DefaultIfEmpty(1000).Max()) + 1;
            return "C" + home.LastCustomerNumber;
        }
    }
}
