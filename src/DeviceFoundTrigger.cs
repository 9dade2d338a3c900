/*
 * Builds hover-mode overlay triggers that fire when the device connects. Both Create overloads
 * ignore the manager, XML node and clip, and each call returns a new trigger. Each trigger
 * subscribes to Nui.DeviceConnected when it is constructed. It also fires on activation if
 * Nui.Initialised is already true.
 */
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
	public class DeviceFoundFactory : Chimera.Interfaces.Overlay.ITriggerFactory
	{
		#region ITriggerFactory Members

		public SpecialTrigger Special { get { return SpecialTrigger.Both; } }

		public string Mode { get { return OverlayPlugin.HOVER_MODE; } }

		public string Name { get { return "DeviceFound"; } }

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node)
		{
			return new DeviceFoundTrigger();
		}

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node, Rectangle clip)
		{
			return Create(manager, node);
		}

		#endregion
	}

	public class DeviceFoundTrigger : TriggerBase, Chimera.Interfaces.Overlay.ITrigger
	{
		bool mActive = false;
		public override bool Active
		{
			get { return mActive; }
			set
			{
				// Only a real change acts, so setting true twice fires once; firing at activation
				// covers a connection that happened before the trigger was switched on.
				if (mActive != value)
				{
					mActive = value;
					if (value && Nui.Initialised)
					{
						Nui_DeviceFound();
					}
				}
			}
		}
		
		public DeviceFoundTrigger()
		{
            Nui.DeviceConnected += new NuiLibDotNet.ChangeDelegate(Nui_DeviceFound);
		}

		private void Nui_DeviceFound()
		{
			Trigger();
		}
	}
}
