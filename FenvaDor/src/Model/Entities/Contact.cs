/*
 * Holds a contact's name plus its raw and formatted phone strings.
 */
namespace FenvaDor.Model.Entities
{
    public class Contact
    {
        public string Name { get; set; }

        public string Phone { get; set; }

        public string FormattedPhone { get; set; }
    }
}
