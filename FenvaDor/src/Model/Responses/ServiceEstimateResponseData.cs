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

        /// <summary>
        /// Clears the figures in place and returns this estimate.
        /// </summary>
        public ServiceEstimateResponseData Clear()
        {
            IsEstimationProvided = false;
            IncTolls = ExcTolls = 0;
            CurrencySymbol = null;
            return this;
        }
    }
}
