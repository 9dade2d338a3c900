using System.Collections.Generic;

using Chimera.Interfaces.Overlay;
using Chimera.Kinect;
using Chimera.Kinect.Overlay;
using Chimera.Overlay;
using NuiLibDotNet;
using Xunit;

namespace Chimera.Kinect.Overlay.Tests
{
	/// <summary>
	/// One class, since the Nui stand-in is static: xunit runs these one at a time.
	/// </summary>
	public class TriggerTests
	{
		List<string> mFired = new List<string>();

		public TriggerTests()
		{
			// Nui is static and keeps its state across tests; Disconnect clears both the connected
			// flag and Initialised.
			Nui.Disconnect();
		}

		ITrigger Make(ITriggerFactory factory, bool active)
		{
			ITrigger trigger = factory.Create(new OverlayPlugin(), null);
			trigger.Triggered += () => mFired.Add(factory.Name);
			trigger.Active = active;
			return trigger;
		}

		static void Initialise()
		{
			Nui.Connect();
			GlobalConditions.Init();
		}

		[Fact]
		public void DeviceFoundFiresWhenTheSensorIsConnected()
		{
			Make(new DeviceFoundFactory(), true);
			Nui.Connect();
			Assert.Equal(new[] { "DeviceFound" }, mFired);
		}

		[Fact]
		public void DeviceInitialisedFiresWhenGlobalConditionsInitialise()
		{
			Make(new DeviceInitialisedFactory(), true);
			Initialise();
			Assert.Equal(new[] { "DeviceInitialised" }, mFired);
		}

		[Fact]
		public void DeviceLostFiresWhenTheSensorIsDisconnected()
		{
			Initialise();
			Make(new DeviceLostFactory(), true);
			Nui.Disconnect();
			Assert.Equal(new[] { "DeviceLost" }, mFired);
		}

		[Fact]
		public void ActivationFiresAtOnceOnlyWhenTheDeviceStateMatches()
		{
			Make(new DeviceFoundFactory(), true);
			Make(new DeviceInitialisedFactory(), true);
			Make(new DeviceLostFactory(), true);
			Assert.Equal(new[] { "DeviceLost" }, mFired);

			Initialise();
			// Clearing drops any firings caused by Initialise, so the next assertion sees only the
			// second round's activations.
			mFired.Clear();
			Make(new DeviceFoundFactory(), true);
			Make(new DeviceInitialisedFactory(), true);
			Make(new DeviceLostFactory(), true);
			Assert.Equal(new[] { "DeviceFound", "DeviceInitialised" }, mFired);
		}

		[Fact]
		public void AnInactiveTriggerStaysQuiet()
		{
			Make(new DeviceFoundFactory(), true).Active = false;
			Make(new DeviceInitialisedFactory(), false);
			Make(new DeviceLostFactory(), false);
			Initialise();
			Nui.Disconnect();
			Assert.Empty(mFired);
		}

		[Fact]
		public void ActivatingTwiceFiresOnce()
		{
			Initialise();
			// Setting Active to true on a trigger that is already active is expected to add no
			// second entry.
			Make(new DeviceInitialisedFactory(), true).Active = true;
			Assert.Equal(new[] { "DeviceInitialised" }, mFired);
		}
	}
}
