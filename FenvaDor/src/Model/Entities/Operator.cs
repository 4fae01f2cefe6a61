/*
 * Holds an operator's name and phone number as plain strings.
 */
namespace FenvaDor.Model.Entities
{
	public class Operator
	{
		public Operator() { }

		public string OperatorName
		{
			get;
			set;
		}

		public string PhoneNumber
		{
			get;
			set;
		}
	}
}
