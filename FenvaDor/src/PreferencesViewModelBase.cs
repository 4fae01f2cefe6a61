using System.Windows.Input;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace FenvaDor
{
    /// <summary>
    /// Backs the booking-preferences screen. The screen edits a copy of the defaults it was given;
    /// the save command writes it to the server and, once the server accepts it, to the home or
    /// the roaming slot in memory and storage, so a refused save leaves the defaults as they were.
    /// </summary>
    public class PreferencesViewModel : ViewModelBase
    {
        protected CustomerBookingDefaults _preferences;
        protected bool _isRoaming;

        public PreferencesViewModel(CustomerBookingDefaults preferences, bool isRoaming)
        {
            _preferences = JsonConvert.DeserializeObject<CustomerBookingDefaults>(JsonConvert.SerializeObject(preferences));
            _isRoaming = isRoaming;
            ShowDriverDisplay = true;
            ShowTipsDisplay = true;
        }

        private FleetDetails _fleet;
        public FleetDetails Fleet
        {
            get
            {
                return _fleet;
            }

            set
            {
                _fleet = value;
                _preferences.FleetID = value?.Identifier;
                RaisePropertyChanged(() => Fleet);
            }
        }

        public bool ShowAccountButton { get; set; }

        public bool ShowDriverDisplay { get; set; }

        public bool ShowTipsDisplay { get; set; }

        private ICommand _savePreferencesCommand;
        public ICommand SavePreferencesCommand
        {
            get
            {
                return _savePreferencesCommand ?? (_savePreferencesCommand = new Command(async () =>
                {
                    var response = await UserManager.Instance.SaveUserDafaultSettingsOnBase(_preferences);
                    if (response.Header.Success)
                    {
                        UserManager.Instance.SaveUserDafaultSettingsToMemory(_preferences, _isRoaming);
                        UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(_preferences, _isRoaming);
                        MessagingCenter.Send(new AlertMessageDetails { Header = "Preferences Changed", Message = "Booking preferences saved successfully" }, "DisplayUserMessages");
                    }
                    else
                    {
                        MessagingCenter.Send(new AlertMessageDetails { Header = "Preferences", Message = response.Header.ErrorText }, "DisplayUserAlert");
                    }
                }));
            }
        }
    }
}
