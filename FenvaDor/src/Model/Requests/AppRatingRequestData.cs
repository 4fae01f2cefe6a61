/*
 * The app rating and comments that AppRequestService.AddAppRating sends.
 */
namespace FenvaDor.Model.Requests
{
    public class AppRatingRequestData
    {
        public int Rating { get; set; }
        public string Comments { get; set; }
    }
}
