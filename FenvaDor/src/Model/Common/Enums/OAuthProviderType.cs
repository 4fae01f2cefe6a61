/*
 * Lists supported OAuth providers, with zero meaning none.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum OAuthProviderType
	{
		NONE = 0,
		FACEBOOK = 1,
		TWITTER =2
	}
}
