using FenvaDor.Model.Entities;
using FenvaDor.Model.Common;
using FenvaDor.Utilities.Devices;

namespace FenvaDor.Interfaces
{
	/// <summary>
	/// Returns platform-specific device information.
	/// </summary>
	public interface IDeviceSettings
	{
		DeviceSettings GetRealDeviceInfo ();
	}
}
