using System;

using NuiLibDotNet;

namespace Chimera.Kinect
{
	/// <summary>
	/// Conditions that hold for the whole Kinect plug-in.
	/// </summary>
	public static class GlobalConditions
	{
		/// <summary>
		/// Raised once the Kinect has been initialised.
		/// </summary>
		public static event Action Initialised;

		/// <summary>
		/// Initialises the Kinect and raises Initialised when that succeeds.
		/// </summary>
		public static void Init()
		{
			if (Nui.Init() && Initialised != null)
			{
				Initialised();
			}
		}
	}
}
