namespace FenvaDor.Model.Responses
{
    public class RemarksResponseData
    {
    }
}
