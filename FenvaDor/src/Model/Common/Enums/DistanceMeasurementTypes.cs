/*
 * Selects metric or imperial units for displaying distances.
 */
namespace FenvaDor.Model.Common.Enums
{
	public enum DistanceMeasurementTypes
	{
		Metric = 0,
		Imperial = 1
	}
}
