/*
 * Map provider choices; values 0 to 3 share names and numbers with PlacesProvider, whose MELBEMEX
 * (4) has no match here.
 */
namespace FenvaDor.Model.Entities
{
    public enum MapProvider
    {
        NONE,
        NATIVE,
        GOOGLE,
        HERE
    }
}
