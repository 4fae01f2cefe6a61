namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// The target push registration.
    /// </summary>
    public enum PushTarget
    {
        /// <summary>
        /// iOS is 0, so a target that is never assigned reads as iOS.
        /// </summary>
        iOS,
        Android,
        Windows
    }
}
