/*
 * Holds a service provider's name and contact number. The ServiceProvider getter turns a null
 * value into an empty string, so reads never return null.
 */
namespace FenvaDor.Model.Entities
{
    public class ServiceProviderDetails
    {
        private string _serviceProvider = string.Empty;

        public string ContactNo { get; set; }
        public string ServiceProvider  
        { 
            get
            {
                return !string.IsNullOrEmpty(_serviceProvider) ? _serviceProvider : string.Empty;
            }
            set
            {
                _serviceProvider = value;
            }
           
        }
    }
}
