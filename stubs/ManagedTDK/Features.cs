// Stand-in for ManagedTDK's legacy features. They work on the simulated drive's element:
// <Identify><Field Word Description Value><Bit Name Description Value/></Field></Identify>,
// <Cache Enabled RestartNeeded Refused/> and <Unreadable At="step"/> (a step of 0 to 99 of the
// drive's or partition's area). Status pairs: 0/0 no error, 0/2 canceled, 0/3 unreadable area,
// 28/3 and 28/4 a restart is pending after enabling or disabling the cache, 28/5 change refused.
using Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace ManagedTDK
{
	public class Identify : IIdentify
	{
		private readonly Device device;

		public Identify(Device device, bool verbose)
		{
			this.device = device;
		}

		public override void execute()
		{
			DeviceInformationItems.Clear();
			foreach (var field in device.Element.Elements("Identify").Elements("Field"))
			{
				var item = new DeviceInformationItem { Word = (string)field.Attribute("Word"), Description = (string)field.Attribute("Description"), Value = (string)field.Attribute("Value") };
				item.Bits.AddRange(field.Elements("Bit").Select(b => new DeviceInformationItemBit { Name = (string)b.Attribute("Name"), Description = (string)b.Attribute("Description"), Value = (string)b.Attribute("Value") }));
				DeviceInformationItems.Add(item);
			}
			Passed = true;
		}
	}

	public class HostManagedCache : IHostManagedCache
	{
		private readonly Device device;

		public HostManagedCache(Device device, bool verbose)
		{
			this.device = device;
			Enabled = (bool?)device.Element.Element("Cache")?.Attribute("Enabled") ?? false;
		}

		public override void execute()
		{
			var cache = device.Element.Element("Cache");
			StatusCategory = 28;
			if (cache == null || ((bool?)cache.Attribute("Refused") ?? false))
			{
				Passed = false;
				StatusCode = 5;
				Enabled = (bool?)cache?.Attribute("Enabled") ?? false;
				return;
			}
			Passed = true;
			if ((bool?)cache.Attribute("RestartNeeded") ?? false)
			{
				StatusCode = Enabled ? 3 : 4;
				return;
			}
			cache.SetAttributeValue("Enabled", Enabled);
			StatusCategory = 0;
			StatusCode = 0;
		}
	}

	public class PerformanceBooster : IPerformanceBooster
	{
		private readonly Device device;
		private volatile bool cancelled;

		public PerformanceBooster(IDevice device, bool verbose)
		{
			this.device = (Device)device;
		}

		public override void execute()
		{
			cancelled = false;
			StatusCode = Area.Walk(device, 100, () => cancelled, p => Progress = p);
			Passed = StatusCode == 0;
		}

		public override void cancel() => cancelled = true;
	}

	public class DiagnosticScan : IDiagnosticScan
	{
		private readonly Device device;
		private volatile bool cancelled;

		public DiagnosticScan(IDevice device, bool verbose)
		{
			this.device = (Device)device;
		}

		/// <summary>
		/// A fast scan reads the first tenth of the area, a full scan all of it.
		/// </summary>
		public override void execute()
		{
			cancelled = false;
			StatusCode = Area.Walk(device, FastScan ? 10 : 100, () => cancelled, p => Progress = p);
			Passed = StatusCode == 0;
		}

		public override void cancel() => cancelled = true;
	}

	public class FirmwareUpdate
	{
	}

	internal static class Area
	{
		/// <summary>
		/// Reads the area step by step, reporting progress; returns 2 when cancelled and 3 at an
		/// unreadable step, else 0.
		/// </summary>
		internal static int Walk(Device device, int steps, Func<bool> cancelled, Action<int> progress)
		{
			var unreadable = device.Element.Elements("Unreadable").Select(u => (int)u.Attribute("At")).ToList();
			for (int step = 0; step < steps; step++)
			{
				if (cancelled())
					return 2;
				Thread.Sleep(5);
				if (unreadable.Contains(step))
					return 3;
				progress((step + 1) * 100 / steps);
			}
			return 0;
		}
	}
}
