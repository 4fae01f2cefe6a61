namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// Indicates whether the push registration is for a production or development device.
    /// </summary>
    public enum PushEnvironment
    {
        /// <summary>
        /// Production is 0, so an environment that is never assigned means Production, not Sandbox.
        /// </summary>
        Production,
        Sandbox
    }
}
