// Does the overlay host's part: makes the triggers named on the command line through their
// factories, activates them and prints when they fire, while standard input plays the sensor.
using System;
using System.Xml;

using Chimera.Interfaces.Overlay;
using Chimera.Kinect;
using Chimera.Kinect.Overlay;
using Chimera.Overlay;
using NuiLibDotNet;

namespace Chimera.Kinect.Overlay.Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			ITriggerFactory[] factories = { new DeviceFoundFactory(), new DeviceInitialisedFactory(), new DeviceLostFactory() };
			XmlDocument doc = new XmlDocument();
			foreach (string name in args)
			{
				ITriggerFactory factory = Array.Find(factories, f => f.Name == name);
				if (factory == null)
				{
					Console.WriteLine("No trigger factory is named " + name);
					continue;
				}
				ITrigger trigger = factory.Create(new OverlayPlugin(), doc.CreateElement(name));
				trigger.Triggered += () => Console.WriteLine(name + " fired");
				trigger.Active = true;
			}

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				switch (line.Trim())
				{
					case "connect": Nui.Connect(); break;
					case "init": GlobalConditions.Init(); break;
					case "disconnect": Nui.Disconnect(); break;
				}
			}
		}
	}
}
