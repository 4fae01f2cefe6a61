using System.Collections.Generic;
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// Remark choices grouped by where they apply on a booking.
    /// </summary>
    public class RemarksData
    {
        // Represents the remark data to be added to a booking
        public List<NameIdentifierPair> Pickup { get; set; }

        public List<NameIdentifierPair> Destination { get; set; }

        public List<NameIdentifierPair> Payment { get; set; }
    }
}
