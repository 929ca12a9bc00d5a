// Stand-in for the drive command-line tool sst.exe: answers
// show -o json|nvmxml -identify [-nvmecontroller] -ssd "SERIAL"
// with that simulated drive's identify data (from the same drives file as ManagedTDK), and exits
// with 1, printing nothing, for an unknown drive or other options.
using Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Linq;

internal static class Program
{
	private static int Main(string[] args)
	{
		int format = Array.IndexOf(args, "-o") + 1, serial = Array.IndexOf(args, "-ssd") + 1;
		if (args.FirstOrDefault() != "show" || !args.Contains("-identify") || format == 0 || format >= args.Length || serial == 0 || serial >= args.Length)
			return 1;
		var manager = new ManagedTDK.DeviceManager();
		manager.Scan();
		var device = All(manager.GetDevices()).FirstOrDefault(d => d.SerialNumber == args[serial]);
		if (device == null)
			return 1;
		var identify = new ManagedTDK.Identify((ManagedTDK.Device)device, false);
		identify.execute();
		var items = identify.DeviceInformationItems;
		switch (args[format])
		{
			case "json":
				Console.Write(new JavaScriptSerializer().Serialize(new { device.SerialNumber, Identify = items }));
				return 0;
			case "nvmxml":
				Console.Write(new XElement("Identify", new XAttribute("SerialNumber", device.SerialNumber),
					items.Select(i => new XElement("Field", new XAttribute("Word", i.Word), new XAttribute("Description", i.Description), new XAttribute("Value", i.Value),
						i.Bits.Select(b => new XElement("Bit", new XAttribute("Name", b.Name), new XAttribute("Description", b.Description), new XAttribute("Value", b.Value)))))));
				return 0;
			default:
				return 1;
		}
	}

	private static IEnumerable<IDevice> All(IEnumerable<IDevice> devices) => devices.SelectMany(d => new[] { d }.Concat(All(d.Members)));
}
