/*
 * Carries two settable flags, UpdateToolbar and DisplayFareEstimate, together.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Utilities
{
    public class FareEstimateParams
    {
        public bool UpdateToolbar { get; set; }
        public bool DisplayFareEstimate { get; set; }
    }
}
