namespace FenvaDor.Model.Requests
{
    /// <summary>
    /// Instruction to either register or unregister from push notifications.
    /// </summary>
    public enum PushNotificationInstruction
    {
        /// <summary>
        /// Register is 0, so an instruction that is never assigned registers rather than
        /// unregisters.
        /// </summary>
        Register,
        Unregister
    }
}
