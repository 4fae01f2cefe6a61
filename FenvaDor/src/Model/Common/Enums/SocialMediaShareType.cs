/*
 * Names a channel for sharing the app; Unknown, value 0, is the default any unset field holds.
 */
namespace FenvaDor.Model.Common.Enums
{
    public enum SocialMediaShareType
    {
        Unknown,
        Facebook,
        Twitter,
        TextMessage,
        Email
    }
}
