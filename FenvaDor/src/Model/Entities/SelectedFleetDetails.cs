/*
 * Pairs the chosen fleet with the chosen car type.
 */
namespace FenvaDor.Model.Entities
{
    public class SelectedFleetDetails
    {
        public FleetDetails SelectedFleet { get; set; }

        public CarType SelectedCarType { get; set; }
    }
}
