/*
 * Returns the car-field label from the device configuration through one shared instance, falling
 * back to a fixed English label.
 */
using FenvaDor.Singletons;

namespace FenvaDor.Droid.MelbeMex.Managers
{
	public class BindingManager
	{
		private static BindingManager _instance;
		static BindingManager()
		{
			_instance = new BindingManager();
		}

		public static BindingManager Instance
		{
			get
			{
				if (_instance == null)
				{
					return _instance = new BindingManager();
				}
				return _instance;
			}
		}

		public string GetCarLabel()
		{
			// A missing configuration or a blank label both fall through.
			if (!string.IsNullOrWhiteSpace(Device.Instance.ConfigResponseData?.CarLabel))
			{
                return Device.Instance.ConfigResponseData.CarLabel;
			}

			return "Registration Number";
		}
	}
}
