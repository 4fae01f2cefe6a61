/*
 * Named vehicle entry that also carries a System name-identifier pair.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Entities
{
    public class VehicleIdentifier : NameIdentifierPair
    {
        public NameIdentifierPair System { get; set; }
    }
}
