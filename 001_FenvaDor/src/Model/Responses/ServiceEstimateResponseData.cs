namespace FenvaDor.Model.Responses
{
    /// <summary>
    /// A fare estimate, with and without tolls.
    /// </summary>
    public class ServiceEstimateResponseData
    {
        public bool IsEstimationProvided { get; set; }
        public decimal IncTolls { get; set; }
        public decimal ExcTolls { get; set; }
        public string CurrencySymbol { get; set; }

        public ServiceEstimateResponseData Clear()
        {
            return new ServiceEstimateResponseData();
        }
    }
}
