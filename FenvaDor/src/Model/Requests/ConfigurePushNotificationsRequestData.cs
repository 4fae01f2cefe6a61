/*
 * Push notification configuration for the device: a context string plus an instruction, an
 * environment and a target.
 */
namespace FenvaDor.Model.Requests
{
    public class ConfigurePushNotificationsRequestData
    {
        public string Context { get; set; }
        public PushNotificationInstruction Instruction { get; set; }
        public PushEnvironment PushEnvironment { get; set; }
        public PushTarget PushTarget { get; set; }
    }
}
