/*
 * Fetches alternate account types for the device's last known location and selected fleet, merges
 * them into the stored home system configuration, and exposes up to three display names; it also
 * turns a nearby-vehicles response into an arrival estimate in minutes. The account flow reads and
 * rewrites the "HomeSystemConfig" entry in isolated storage. The vehicle flow relies on
 * GetNearbyVehicles calling ShowNearbyVehicles back, which then broadcasts the response.
 */
namespace FenvaDor.ViewModels {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using Model.Responses;
    using Model.Entities;
    using Model.Requests;
    using Newtonsoft.Json;
    using FenvaDor.Utilities;
    
    public partial class HomeScreenViewModel : GalaSoft.MvvmLight.ViewModelBase {
        private async Task GetAlternateAccountTypes() {
            ConfigurationResponseData homeSystemConfig = IsolatedStorageManager<ConfigurationResponseData>.RetrieveFromIsolatedStorage("HomeSystemConfig");
            int fleetID = -1;
            
            if (this.SelectedFleet != null) {
                // When no fleet is selected the fleet ID stays -1, but a failed parse of the
                // identifier sets it to 0, not -1.
                int.TryParse(this.SelectedFleet.Identifier, out fleetID);
            }
            
            AppResponse<GetAlternateAccountTypeResultData> response = await App.AccountService.GetAlternateAccountTypes(Singletons.Device.Instance.LastKnownLocation, null, Singletons.Device.Instance.HomeSystemURL, -1, fleetID);
            
            if ((response?.Data != null) && ((response.Data.AlternateAccounts != null) && (response.Data.AlternateAccounts.Length > 0))) {
                BookingFeature bookingFeature = new BookingFeature();
                bookingFeature.BookingFeatureType = BookingFeatureType.AlternateAccount;
                homeSystemConfig.BookingFeatures.Add(bookingFeature);
                
                // A new list replaces the old one, so the stored types mirror only this response.
                homeSystemConfig.AlternateAccountTypes = new List<AlternateAccountType>();
                
                for (int i = 0; i < response.Data.AlternateAccounts.Length; i++) {
                    homeSystemConfig.AlternateAccountTypes.Add(response.Data.AlternateAccounts[i]);
                }
                
                // Both the in-memory singleton and isolated storage get the updated configuration.
                Singletons.Device.Instance.ConfigResponseData = homeSystemConfig;
                IsolatedStorageManager<ConfigurationResponseData>.AddToIsolatedStorage("HomeSystemConfig", homeSystemConfig);
            }
            
            for (int i = 0; i < homeSystemConfig?.AlternateAccountTypes?.Count; i++) {
                string accountName = homeSystemConfig.AlternateAccountTypes[i].Name;
                
                // Every space becomes a line break only for names longer than ten characters:
                // "Wheelchair Taxi" (15) wraps onto two lines, "Home Care" (9) stays as is.
                if (((accountName != null) && (accountName.Length > 10) && accountName.Contains(" "))) {
                    accountName = accountName.Replace(" ", "\n");
                }
                
                // This runs after the wrapping, so a null, empty or whitespace-only name falls
                // back to this label.
                if (string.IsNullOrWhiteSpace(accountName)) {
                    accountName = "Medical";
                }
                
                // Only the first three types get a display slot; any later ones are skipped.
                switch (i) {
                    case 0:
                        this.AlternateAccountName1 = accountName;
                        break;
                    case 1:
                        this.AlternateAccountName2 = accountName;
                        break;
                    case 2:
                        this.AlternateAccountName3 = accountName;
                        break;
                }
            }
            
            // Raised even when no types were returned, so the item's visibility is always
            // re-evaluated.
            this.RaisePropertyChanged(() => this.ShowAlternateAccountItem);
        }

        public void GetNoRefreshVehicleStatus() {
            // The pickup address location drives the search, with ShowNearbyVehicles as the
            // callback.
            GetNearbyVehicles(this.PickupAddress.Address.GEOLocation, ShowNearbyVehicles);
        }

        private void ShowNearbyVehicles(AppResponse<GetNearbyVehiclesResponseData> vehiclesStatusResponse) {
            // The cast truncates, so 2.7 minutes gives 2 and 0.4 gives 0.
            int distance = (int)vehiclesStatusResponse.Data.NearestVehicleInMinutes;
            
            // A zero estimate with no vehicles uses the remote default arrival time, but only
            // after login.
            if ((distance == 0) && ((vehiclesStatusResponse.Data.Vehicles == null) || (vehiclesStatusResponse.Data.Vehicles.Count == 0)) && (Singletons.SharedSession.Instance.LoginResponse != null)) {
                this.VehicleDistanceInMinutes = Singletons.SharedSession.Instance.LoginResponse.RemoteSettings.DefaultNearestCarEstimatedArrivalTime;
            }
            else {
                // Otherwise zero is shown as 1, so 0.4 minutes with vehicles present displays 1.
                this.VehicleDistanceInMinutes = ((distance == 0) ? 1 : distance);
            }
            
            // The full response is sent, with itself as the sender, to subscribers of this
            // message.
            MessagingCenter.Send(vehiclesStatusResponse, "NewVehiclesStatusInfoAvailable");
        }
    }
}
