/*
 * Lists how a forgotten-password notice is sent: none, email or SMS.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum ForgottenPasswordNotificationType
	{
		None = 0,
		EMail = 1,
		SMS = 2
	}
}
