/*
 * Builds hover-mode overlay triggers that fire when the device becomes initialised. The factory's
 * Create overloads ignore the manager, XML node and clip and return a new trigger on each call, so
 * no per-trigger settings are read. Each trigger subscribes to GlobalConditions.Initialised at
 * construction. It also fires when activated if Nui.Initialised is already true.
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
	public class DeviceInitialisedFactory : OverlayXmlLoader, Chimera.Interfaces.Overlay.ITriggerFactory
	{
		#region ITriggerFactory Members

		public SpecialTrigger Special { get { return SpecialTrigger.Both; } }

		public string Mode { get { return OverlayPlugin.HOVER_MODE; } }

		public override String Name { get { return "DeviceInitialised"; } }

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node)
		{
			return new DeviceInitialisedTrigger();
		}

		public Chimera.Interfaces.Overlay.ITrigger Create(OverlayPlugin manager, XmlNode node, Rectangle clip)
		{
			return Create(manager, node);
		}

		#endregion
	}

	public class DeviceInitialisedTrigger : TriggerBase, Chimera.Interfaces.Overlay.ITrigger
	{
		bool mActive = false;
		public override bool Active
		{
			get { return mActive; }
			set
			{
				// Acts only on a change of state; activating while already initialised fires at
				// once, so a trigger switched on late still reacts.
				if (mActive != value)
				{
					mActive = value;
					if (value && Nui.Initialised)
					{
						Nui_DeviceInitialised();
					}
				}
			}
		}

		public DeviceInitialisedTrigger()
		{
			GlobalConditions.Initialised += new Action(Nui_DeviceInitialised);
		}

		private void Nui_DeviceInitialised()
		{
			Trigger();
		}
	}
}
