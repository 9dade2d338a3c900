// Stands in for the Kinect library NuiLibDotNet: there is no sensor here, so Connect and Disconnect
// play one being plugged in and pulled out.
namespace NuiLibDotNet
{
	public delegate void ChangeDelegate();

	public static class Nui
	{
		static bool mConnected;

		public static bool Initialised { get; private set; }

		public static event ChangeDelegate DeviceConnected;

		public static event ChangeDelegate DeviceDisconnected;

		/// <summary>
		/// Initialises the sensor; succeeds only while one is connected.
		/// </summary>
		public static bool Init()
		{
			Initialised = mConnected;
			return Initialised;
		}

		public static void Connect()
		{
			mConnected = true;
			if (DeviceConnected != null)
			{
				DeviceConnected();
			}
		}

		public static void Disconnect()
		{
			mConnected = false;
			Initialised = false;
			if (DeviceDisconnected != null)
			{
				DeviceDisconnected();
			}
		}
	}
}
