using System;
using System.IO;
using Elledor.App.Common;
using Xunit;

namespace Elledor.Tests.ElledorAppCommon
{
    /// <summary>
    /// WinInfo's WMI reads, answered from files of the test's own through WMI_STANDIN_ROOT.
    /// </summary>
    public class WinInfoHardwareTests : IDisposable
    {
        private readonly string _Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public WinInfoHardwareTests()
        {
            Directory.CreateDirectory(Path.Combine(_Root, "proc"));
            Directory.CreateDirectory(Path.Combine(_Root, "sys/class/dmi/id"));
            Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", _Root);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WMI_STANDIN_ROOT", null);
            Directory.Delete(_Root, true);
        }

        [Fact]
        public void MotherboardIdIsTheSerialWithoutDotsAndIsKeptOnceFound()
        {
            // No baseboard instance at all, as on a machine with no DMI tables.
            Directory.Delete(Path.Combine(_Root, "sys/class/dmi/id"));
            Assert.Null(WinInfo.MotherboardID);
            Directory.CreateDirectory(Path.Combine(_Root, "sys/class/dmi/id"));

            // No serial yet: nothing is kept, so the next read asks again.
            Assert.Null(WinInfo.MotherboardID);

            File.WriteAllText(Path.Combine(_Root, "sys/class/dmi/id/board_serial"), "AB.12.C\n");
            Assert.Equal("AB12C", WinInfo.MotherboardID);

            File.WriteAllText(Path.Combine(_Root, "sys/class/dmi/id/board_serial"), "OTHER\n");
            Assert.Equal("AB12C", WinInfo.MotherboardID);
        }

        [Fact]
        public void CpuIdFallsBackFromTheEmptyIdsToModelNameThenVendor()
        {
            string cpuinfo = Path.Combine(_Root, "proc/cpuinfo");
            File.WriteAllText(cpuinfo, "processor\t: 0\nvendor_id\t: GenuineTest\nmodel name\t: Test CPU 3000\n");
            Assert.Equal("Test CPU 3000", WinInfo.GetCPUId());

            File.WriteAllText(cpuinfo, "processor\t: 0\nvendor_id\t: GenuineTest\n");
            Assert.Equal("GenuineTest", WinInfo.GetCPUId());

            File.WriteAllText(cpuinfo, "processor\t: 0\n");
            Assert.Equal("", WinInfo.GetCPUId());
        }
    }
}
