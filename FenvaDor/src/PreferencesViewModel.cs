/*
 * Builds preference view models for the home and remote systems, each picking the fleet whose
 * Identifier matches _preferences.FleetID from that system's device configuration. The home
 * variant shows the account button only when host settings enable it, while the remote variant
 * marks itself roaming and hides the driver, tips and account displays.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;

namespace FenvaDor
{
    public class HomePreferencesViewModel : PreferencesViewModel
    {

        public HomePreferencesViewModel(CustomerBookingDefaults prefs) : base(prefs, false)
        {
            ShowAccountButton = false;
            if (Device.Instance.HomeSystemConfiguration != null)
            {
                // Comparing with true treats a missing HostSettings or a null option as hidden.
                ShowAccountButton = Device.Instance.HomeSystemConfiguration.HostSettings?.ShowAccountBookingOption == true;
            }

            if (Device.Instance.HomeSystemConfiguration?.Fleets?.Data != null)
            {
                foreach (FleetDetails fleet in Device.Instance.HomeSystemConfiguration.Fleets.Data)
                {
                    // The first matching fleet wins, and if none matches, Fleet is not assigned
                    // here.
                    if (fleet.Identifier == _preferences.FleetID)
                    {
                        Fleet = fleet;
                        break;
                    }
                }
            }

        }

    }

    public class RemotePreferencesViewModel : PreferencesViewModel
    {
        public RemotePreferencesViewModel(CustomerBookingDefaults prefs) : base(prefs, true)
        {
            foreach (FleetDetails fleet in Device.Instance.RemoteSystemConfiguration.Fleets.Data)
            {
                if (fleet.Identifier == _preferences.FleetID)
                {
                    Fleet = fleet;
                    break;
                }
            }

            _isRoaming = true;
            ShowDriverDisplay = false;
            ShowTipsDisplay = false;
            ShowAccountButton = false;
        }
    }
}
