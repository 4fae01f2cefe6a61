/*
 * Identifies the payment gateway interface; members start at one, leaving zero unnamed.
 */
namespace FenvaDor
{
	public enum PaymentGatewayInterfaceTypes
	{
		MELBEMEX = 1,

		BPOINT = 2,

		REALEX = 3,

		DALVARIX = 4
	}
}
