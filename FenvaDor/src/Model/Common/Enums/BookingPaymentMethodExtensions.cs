namespace FenvaDor.Model.Common.Enums
{
    public static class BookingPaymentMethodExtensions
    {
        /// <summary>
        /// The name the booking carousel shows; the unset method reads "None".
        /// </summary>
        public static string GetCarouselFriendlyName(this BookingPaymentMethod paymentMethod)
        {
            return paymentMethod == BookingPaymentMethod.Unknow ? "None" : paymentMethod.ToString();
        }
    }
}
