namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// A car type offered in the fare-estimate carousel, to estimate the current booking with.
    /// </summary>
    public class EstimateFareCarouselItem
    {
        public CarType CarType { get; set; }
    }
}
