// Stands in for the overlay host, a program that is not to be had here: only the types and members
// that the triggers in src/ use.
using System;
using System.Drawing;
using System.Xml;

using Chimera.Overlay;

namespace Chimera.Util { }

namespace Chimera.Overlay.Interfaces { }

namespace Chimera.Interfaces.Overlay
{
	public interface ITrigger
	{
		bool Active { get; set; }

		/// <summary>
		/// Raised when the trigger fires.
		/// </summary>
		event Action Triggered;
	}

	public interface ITriggerFactory
	{
		SpecialTrigger Special { get; }
		string Mode { get; }
		string Name { get; }
		ITrigger Create(OverlayPlugin manager, XmlNode node);
		ITrigger Create(OverlayPlugin manager, XmlNode node, Rectangle clip);
	}
}

namespace Chimera.Overlay
{
	public enum SpecialTrigger
	{
		Both
	}

	public class OverlayPlugin
	{
		public const string HOVER_MODE = "Hover";
	}

	public abstract class OverlayXmlLoader
	{
		public abstract string Name { get; }
	}
}

namespace Chimera.Overlay.Triggers
{
	public abstract class TriggerBase : Chimera.Interfaces.Overlay.ITrigger
	{
		public event Action Triggered;

		public abstract bool Active { get; set; }

		/// <summary>
		/// Fires the trigger, but only while it is active.
		/// </summary>
		protected void Trigger()
		{
			if (Active && Triggered != null)
			{
				Triggered();
			}
		}
	}
}
