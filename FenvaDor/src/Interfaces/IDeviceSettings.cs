/*
 * Declares a source for the device's actual settings information.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Model.Common;

namespace FenvaDor.Interfaces
{
	public interface IDeviceSettings
	{
		DeviceSettings GetRealDeviceInfo ();
	}
}
