namespace FenvaDor.Model.Responses
{
    public class CreateBookingResponseData
    {
    }
}
