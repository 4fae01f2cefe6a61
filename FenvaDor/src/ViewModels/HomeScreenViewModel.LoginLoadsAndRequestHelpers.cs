using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase
    {
        /// <summary>
        /// Loads the home system's configuration for the customer (booking features, car label,
        /// confirmation and roaming flags), keeps it in memory and storage, then adds the
        /// alternate account types it offers.
        /// </summary>
        private async Task GetClientSettings()
        {
            var response = await App.AppRequestService.GetHomeSystemConfiguration(Device.Instance.LastKnownLocation, Device.Instance.HomeSystemURL);
            if (response?.Header.Success != true || response.Data == null)
            {
                return;
            }
            Device.Instance.ConfigResponseData = response.Data;
            IsolatedStorageManager<ConfigurationResponseData>.AddToIsolatedStorage("HomeSystemConfig", response.Data);
            await GetAlternateAccountTypes();
        }

        /// <summary>
        /// Hands the favourites that the login calls brought back for the system the customer is
        /// in (home, or roaming) to the favourites list.
        /// </summary>
        private void SetupRecentlyCalledFavourites(GEOStatus location, bool isRoaming)
        {
            var favourites = (isRoaming ? Device.Instance.FavouriteRemoteLocations : Device.Instance.FavouriteHomeLocations)?.Favourites?.Data;
            if (favourites != null)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(favourites, "RefreshFavouritesList"));
            }
        }

        /// <summary>
        /// Prices the journey already chosen when the login completes.
        /// </summary>
        private void RetrieveJourneyFares()
        {
            GetFareEstimateCommand.Execute(null);
        }

        /// <summary>
        /// Asks for the vehicles of the selected fleet and car type near the location; a
        /// successful answer is handed to onAnswer on the main thread.
        /// </summary>
        private async Task GetNearbyVehicles(GEOLocation location, Action<AppResponse<GetNearbyVehiclesResponseData>> onAnswer)
        {
            var response = await App.BookingsService.GetNearbyVehicles(new GEOStatus { Latitude = location.Latitude, Longitude = location.Longitude }, SelectedFleet, SelectedCarType,
                null, null, Device.Instance.IsRoaming ? string.Empty : Device.Instance.HomeSystemURL);
            if (response?.Header.Success == true)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => onAnswer(response));
            }
        }

        /// <summary>
        /// The current booking as an estimate request, with the carousel item's car type when it
        /// has one.
        /// </summary>
        private ServiceEstimateRequestData GenerateServiceEstimateRequestData(EstimateFareCarouselItem item)
        {
            var booking = CurrentBooking.Clone();
            booking.CarType = item?.CarType ?? booking.CarType;
            return new ServiceEstimateRequestData
            {
                Booking = booking,
                RequestedDateType = booking.IsFutureBooking ? BookingDateType.UTC : BookingDateType.NextAvailable
            };
        }

        private void OnBookingEstimationFailure(Exception ex)
        {
            SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on fare estimation");
        }
    }
}
