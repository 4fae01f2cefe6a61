/*
 * Distinguishes terms and conditions from a disclaimer, numbered from zero.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum ConditionsType
	{
		TermsAndConditions = 0,

		Disclaimer = 1
	}
}
