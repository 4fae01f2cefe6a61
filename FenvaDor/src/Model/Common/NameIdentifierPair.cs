/*
 * Holds an identifier and a name for data binding. Each setter stores the value and then raises
 * PropertyChanged with the property's name, even when the value has not changed.
 */
using System.ComponentModel;

namespace FenvaDor.Model.Common
{
    /// <summary>
    /// A named item with an identifier; raises change notifications for bound views.
    /// </summary>
    public class NameIdentifierPair : INotifyPropertyChanged
    {
        private string _identifier;
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
                // This string must match the property name, or views bound to Identifier will not
                // refresh.
                OnPropertyChanged("Identifier");
            }
        }

        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, PropertyChanged is null and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
