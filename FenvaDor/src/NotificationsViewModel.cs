/*
 * Lets a user view and change four notification preferences held on the shared customer record,
 * then send them to the user service. The constructor copies the stored settings into bindable
 * properties, the save command copies them back and submits the record, and the cancel command
 * only broadcasts a message. Progress and results reach the UI as MessagingCenter messages sent on
 * the main thread: a processing message opens at the start of a save and closes on success or in
 * the failure handler.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using FenvaDor.Interfaces;
using FenvaDor.Singletons;

namespace FenvaDor
{
    public class NotificationsViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// When there are no customer details or no settings, every property keeps its default of
        /// false.
        /// </summary>
        public NotificationsViewModel()
        {
            if (Singletons.Device.Instance.CustomerDetails != null && Singletons.Device.Instance.CustomerDetails.Settings != null)
            {

                EmailOnApproach = Singletons.Device.Instance.CustomerDetails.Settings.EmailOnApproach;
                SMSOnApproach = Singletons.Device.Instance.CustomerDetails.Settings.SMSOnApproach;
                // Names differ from the stored ones: BookingAcceptedNotification holds
                // SoundOnAccept and OnApproachNotification holds SoundOnApproach, and the save
                // command maps them back the same way.
                BookingAcceptedNotification = Singletons.Device.Instance.CustomerDetails.Settings.SoundOnAccept;
                OnApproachNotification = Singletons.Device.Instance.CustomerDetails.Settings.SoundOnApproach;
            }

        }
        private bool _emailOnApproach;
        public bool EmailOnApproach
        {
            get
            {
                return _emailOnApproach;
            }

            set
            {
                _emailOnApproach = value;
                // The change event fires on every assignment, even when the value is unchanged.
                OnPropertyChanged("EmailOnApproach");
            }
        }

        private bool _smsOnApproach;
        public bool SMSOnApproach
        {
            get
            {
                return _smsOnApproach;
            }

            set
            {
                _smsOnApproach = value;
                OnPropertyChanged("SMSOnApproach");
            }
        }

        private bool _bookingAcceptedNotification;
        public bool BookingAcceptedNotification
        {
            get
            {
                return _bookingAcceptedNotification;
            }

            set
            {
                _bookingAcceptedNotification = value;
                OnPropertyChanged("BookingAcceptedNotification");
            }
        }

        private bool _onApproachNotification;
        public bool OnApproachNotification
        {
            get
            {
                return _onApproachNotification;
            }

            set
            {
                _onApproachNotification = value;
                OnPropertyChanged("OnApproachNotification");
            }
        }

        #region Commands
        private ICommand _saveNotificationSettingsCommand;
        public ICommand SaveNotificationSettingsCommand
        {
            get
            {
                // The command is created on first read and the same instance is returned
                // afterwards.
                return _saveNotificationSettingsCommand ?? (_saveNotificationSettingsCommand = new Command(async () =>
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<string>("Updating Settings....", "DisplayGenericProcerssingMessage"); });
                    var userService = App.UserService;

                    // The shared settings object is updated in place before the request, so the
                    // customer details sent carry the new choices.
                    Singletons.Device.Instance.CustomerDetails.Settings.EmailOnApproach = EmailOnApproach;
                    Singletons.Device.Instance.CustomerDetails.Settings.SMSOnApproach = SMSOnApproach;
                    Singletons.Device.Instance.CustomerDetails.Settings.SoundOnApproach = OnApproachNotification;
                    Singletons.Device.Instance.CustomerDetails.Settings.SoundOnAccept = BookingAcceptedNotification;

                    // OnDetailsUpdateFaileds is passed as the failure callback and is also called
                    // below when the header reports failure or no reply came.
                    var response = await userService.ModifyUserDetailsAsync(Singletons.Device.Instance.LastKnownLocation, Singletons.Device.Instance.CustomerDetails, this.OnDetailsUpdateFaileds, "");
                    // A null response makes the left side null, which is not equal to true, so it
                    // takes the same failure branch as an unsuccessful header.
                    if (response?.Header.Success == true)
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            MessagingCenter.Send<string>("Updating Settings....", "CloseGenericProcerssingMessage");
                            // A blank server message is replaced by the default text.
                            MessagingCenter.Send<Model.Entities.AlertMessageDetails>(new Model.Entities.AlertMessageDetails { Message = string.IsNullOrEmpty(response.Data.Message)? "Notification Settings saved successfully" : response.Data.Message, Header = "Notification Settings Changed" }, "DisplayUserMessages");
                        });
                        // The shared customer record is replaced by the one the server returned;
                        // this runs on the continuation, not inside the main-thread block above.
                        Singletons.Device.Instance.CustomerDetails = response.Data.Customer;
                    }
                    else
                    {
                        // With no response the exception message is null.
                        this.OnDetailsUpdateFaileds(new Exception(response?.Header.ErrorText));
                    }


                }));
            }
        }

        private ICommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new Command(() =>
                {
                    // Only broadcasts; edits already made to the properties stay as they are.
                    MessagingCenter.Send<string>("CancelClicked", "DefaultCancelClicked");
                }));
            }
        }
        #endregion

        #region failed methods
        /// <summary>
        /// The exception is not inspected; all this does is close the processing message,
        /// marshalled to the main thread.
        /// </summary>
        private void OnDetailsUpdateFaileds(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => { MessagingCenter.Send<string>("Updating Settings....", "CloseGenericProcerssingMessage"); });
        }
        #endregion

        #region INotifyPropertyChanged implementation

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
