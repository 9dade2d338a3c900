/*
 * Builds hover-mode overlay triggers that fire when the device disconnects. Create ignores its
 * manager, XML node and clip and returns a new trigger on each call. Each trigger subscribes to
 * Nui.DeviceDisconnected when it is constructed. Activating it while Nui.Initialised is false
 * fires it straight away.
 */
using System;
using System.Drawing;
using System.Xml;

using NuiLibDotNet;

using Chimera;
using Chimera.Util;
using Chimera.Interfaces;
using Chimera.Overlay.Interfaces;
using Chimera.Overlay;
using Chimera.Overlay.Triggers;
using Chimera.Kinect;
using Chimera.Kinect.Overlay;

namespace Chimera.Kinect.Overlay
{
	public class DeviceLostFactory : OverlayXmlLoader, Chimera.Interfaces.Overlay.ITriggerFactory
	{
		#region ITriggerFactory Members

		public SpecialTrigger Special { get { return SpecialTrigger.Both; } }

		public string Mode { get { return OverlayPlugin.HOVER_MODE; } }

		public override String Name { get { return "DeviceLost"; } }

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node)
		{
			return new DeviceLostTrigger();
		}

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node, Rectangle clip)
		{
			return Create(manager, node);
		}

		#endregion
	}

	public class DeviceLostTrigger : TriggerBase, Chimera.Interfaces.Overlay.ITrigger
	{
		bool mActive = false;
		public override bool Active
		{
			get { return mActive; }
			set
			{
				if (mActive != value)
				{
					mActive = value;
					// This is the inverse of the other device triggers: activation with no
					// initialised device counts as already lost, so the trigger fires now rather
					// than waiting for a disconnect event that may never come.
					if (value && !Nui.Initialised)
					{
						Nui_DeviceLost();
					}
				}
			}
		}

		public DeviceLostTrigger()
		{
			Nui.DeviceDisconnected += new NuiLibDotNet.ChangeDelegate(Nui_DeviceLost);
		}

		private void Nui_DeviceLost()
		{
			Trigger();
		}
	}
}
