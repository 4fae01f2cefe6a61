namespace FenvaDor.Model.Common
{
    /// <summary>
    /// Model class associated with the variables that needs to be stored in the device to
    /// identify the system group of the installed app
    /// </summary>
    public class SystemGroupDetails
    {      
        /// <summary>
        /// Identifies the system group of the installed app.
        /// </summary>
        public string SystemGroup { get; set; }
        public string HomeSystemID { get; set; }
        public string HomeCity { get; set; }
        public string ThemeName { get; set; }
    }
}
