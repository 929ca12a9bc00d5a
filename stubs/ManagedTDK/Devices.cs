// Stand-in for ManagedTDK's drive layer: DeviceManager and Device read simulated drives from the
// XML file named by the environment variable LANBERO_DRIVES (drives.xml beside this assembly when
// it is unset). Each attribute of a <Device> element sets the Interfaces.IDevice property of the
// same name; child <Device> elements are its members (RAID members or partition entries).
using Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ManagedTDK
{
	public class DeviceManager : IDeviceManager
	{
		private readonly List<IDevice> devices = new List<IDevice>();

		public static string DrivesFile => Environment.GetEnvironmentVariable("LANBERO_DRIVES")
			?? Path.Combine(Path.GetDirectoryName(typeof(DeviceManager).Assembly.Location), "drives.xml");

		public override void Scan()
		{
			devices.Clear();
			devices.AddRange(XDocument.Load(DrivesFile).Root.Elements("Device").Select(e => new Device(e)));
		}

		public override List<IDevice> GetDevices() => devices.ToList();
	}

	public class Device : IDevice
	{
		public Device(XElement element)
		{
			Element = element;
			foreach (var attribute in element.Attributes())
			{
				var property = typeof(IDevice).GetProperty(attribute.Name.LocalName);
				property.SetValue(this, Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
			}
			Members.AddRange(element.Elements("Device").Select(e => new Device(e)));
			// Counts and the size in GB follow the members and the size unless the file states them.
			if (element.Attribute("MemberCount") == null)
				MemberCount = Members.Count;
			if (element.Attribute("SubDeviceCount") == null)
				SubDeviceCount = Members.Count(m => m.RAIDMember);
			if (element.Attribute("PartitionSizeGB") == null)
				PartitionSizeGB = PartitionSize / 1073741824.0;
		}

		/// <summary>
		/// The drive's element: its identify data, cache state and unreadable areas.
		/// </summary>
		internal XElement Element { get; }

		public override void Dispose()
		{
		}
	}
}
