/*
 * Declares tracking of a single analytics event identified by name.
 */
namespace FenvaDor.Interfaces
{
	public interface IMetricsManager
	{
		void TrackEvent (string eventName);
	}
}
