/*
 * Checks legacy ManagedTDK code directly, without the container: the LED base class's Color
 * notices, the text DeviceReport builds for the RAID volume in Harness.Drives, and the limits of
 * the Module1 size and allocation helpers.
 */
using Interfaces;

using ManagedTDK;

using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

using Xunit;

namespace Lanbero.Tests
{
    public class LegacyTests
    {
        /// <summary>
        /// Empty overrides leave only the base class's Color property doing anything.
        /// </summary>
        private class Led : ILEDColor
        {
            public override void SetColor(string color)
            {
            }

            public override void execute()
            {
            }
        }

        [Fact]
        public void LedColorNotifiesOnEverySetEvenTheSameValue()
        {
            var led = new Led();
            int raised = 0;
            led.PropertyChanged += (sender, e) => raised += e.PropertyName == "Color" ? 1 : 0;

            led.Color = "blue";
            led.Color = "blue";

            Assert.Equal(2, raised);
            Assert.Equal("blue", led.Color);
        }

        [Fact]
        public void DeviceReportListsMembersWithTheirPartitionsInGB()
        {
            // Invariant culture makes sizes print with a period, as 500.00.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var volume = new ManagedTDK.Device(XDocument.Parse(Harness.Drives).Root.Elements("Device").First());

            string report = Module1.DeviceReport(volume);

            // The volume has no partition data, so its block goes straight to its members.
            Assert.StartsWith("Model: Volume\nSerial: VOL\nFirmware: \nLanbero: False\n\nMembers:\n\n", report);
            Assert.Contains("Model: Fast\nSerial: M2\nFirmware: F2\nLanbero: True\n\n", report);
            // 536870912000 and 1073741824000 bytes divided by 1024^3 give 500.00 and 1000.00.
            Assert.Contains("Partition Letter: C\nPartition Filesystem: NTFS\nPartition Free Space: 500.00GB / 1000.00 GB\n\n", report);
            Assert.Equal(1, report.Split('\n').Count(l => l.StartsWith("Partition Letter")));
        }

        [Fact]
        public unsafe void HelperSizesFollowTheirLimits()
        {
            Assert.True(Module1.Allocate(null, 0) == null);
            Assert.Equal(40uL, Module1.SizeOf4ByteItems(10));

            var block = Module1.Allocate(null, 4);
            Assert.True(block != null);
            Module1.delete(block, 128);

            Assert.Throws<std.length_error>(() => Module1.Allocate(null, 0x800000000000000));
            // 0x4000000000000000 items of 4 bytes would need 2^64 bytes, one more than ulong
            // holds.
            Assert.Throws<std.length_error>(() => Module1.SizeOf4ByteItems(0x4000000000000000));
        }
    }
}
