/*
 * Bundles app identification details with system group details in one object.
 */
namespace FenvaDor.Model.Common
{
    public class HomeDetails
    {
        public AppDetails AppDetails { get; set; }
        public SystemGroupDetails GroupDetails { get; set; }
    }
}
