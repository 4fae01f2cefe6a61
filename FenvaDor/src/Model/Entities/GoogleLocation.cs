/*
 * Location read through a data contract, mapping place_id and formatted_address. The formatted
 * address is not stored on its own. It is written into the nested Address and read back from it.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace FenvaDor.Model.Entities
{
    [DataContract]
    public class GoogleLocation
    {
        private string formattedAddress = string.Empty;

        public GoogleLocation()
        {
            Address = new Address();
        }

        [DataMember]
        public bool IsFavourite { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember(Name = "place_id")]
        public string PlaceID { get; set; }

        [DataMember(Name = "formatted_address")]
        public string FormattedAddress
        {
            get
            {
                // Reads through Address.FormattedDisplayAddress, so a value set earlier need not
                // be what comes back; a null Address gives an empty string.
                return Address == null ? string.Empty : Address.FormattedDisplayAddress();
            }
            set
            {
                if (Address != null)
                {
                    // An existing FullTextAddress wins, and the incoming value is dropped.
                    if (string.IsNullOrEmpty(Address.FullTextAddress))
                    {
                        Address.FullTextAddress = value;
                    }
                }
                else
                {
                    // Covers a null Address by creating one that holds only the full text.
                    Address = new Address
                    {
                        FullTextAddress = value
                    };
                }
            }
        }

        public override string ToString()
        {
            return FormattedAddress;
        }
    }
}
