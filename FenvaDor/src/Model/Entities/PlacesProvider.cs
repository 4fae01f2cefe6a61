namespace FenvaDor.Model.Entities
{
    public enum PlacesProvider
    {
        NONE,
        NATIVE,
        GOOGLE,
        HERE,
        /// <summary>
        /// MELBEMEX is 4, a number MapProvider has no member for.
        /// </summary>
        MELBEMEX
    }
}
