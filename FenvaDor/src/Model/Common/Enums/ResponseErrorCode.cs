/*
 * Maps numeric server response codes to named outcomes: zero is success, -1 marks a JSON error,
 * and positive values name specific failures.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum ResponseErrorCode
	{
		JSONError = -1,
		Success = 0,
		UnknownError = 1,
		InvalidSessionToken = 2,
		InvalidOperation = 3,
		InvalidUsernamePassword = 4,
		InternalServerError = 5,
		DuplicateUsername = 6,
		AccountAdministratorAlreadyCreated = 7,
		DuplicateAccountNumber = 8,
		InvalidField = 9,
		BlockedDevice = 10,
		InvalidAccountNumber = 11,
		InvalidAccountPassword = 12,
		InvalidAccountUserNumber = 13,
		InvalidAccountUserPassword = 14,
		StreetCountExceedsMax = 15,
		InvalidOpenAuthUser = 16,
		InvalidPromoCode = 17,
		AccountNotFound = 18,
		AccountAuthenticationFailed = 19,
		SystemAdminLogin = 20,
		AdminLogin = 21,
		UnAuthorizedUser = 22,
		NotFound = 23,
		/// <summary>
		/// Numbering jumps from 23 to 33 here, so casting any integer from 24 to 32 yields a value
		/// with no name.
		/// </summary>
		AccountExternalVerificationFailed = 33,
		UserSuspended = 34,
		InvalidAlternateAccountName = 35,
		RequestedRunNotAllowed = 36,
		AccountAndAlternateAccountSpecified = 37,
		InvalidAccountUserDOB = 38,
		NoAlternateAccountRequiredFieldsProvided = 39,
		InvalidRequiredFieldsFormat = 40,
		AccountExceededNumberOfAllowedTrips = 41,
		AccountWillExceedNumberOfAllowedTrips = 42,
	}
}
