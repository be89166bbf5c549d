using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using Elledor.App.Common;
using Xunit;

namespace Elledor.Tests.ElledorAppCommon
{
    public class WinInfoTests
    {
        [Fact]
        public void HostMachineAndProgramPathDescribeThisProcess()
        {
            Assert.Equal(Dns.GetHostName(), WinInfo.GetHostName);
            Assert.Equal(Environment.MachineName, WinInfo.GetMachineName);

            // The test host has no entry assembly; a caller's program has one, so the path is read
            // in a domain that runs the example program.
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe");
            string dir = Path.GetDirectoryName(program);
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                domain.ExecuteAssembly(program, new string[0]);
                domain.DoCallBack(ReadProgramPath);
                Assert.Equal(dir, domain.GetData("ProgramPath"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ReadProgramPath()
        {
            AppDomain.CurrentDomain.SetData("ProgramPath", WinInfo.ProgramPath);
        }

        [Fact]
        public void MacAddressIsTheFirstInterfacesAndKeepsNoEmptyValue()
        {
            string first = NetworkInterface.GetAllNetworkInterfaces()[0].GetPhysicalAddress().ToString();
            Assert.Equal(first, WinInfo.MacAddress);

            FieldInfo cache = typeof(WinInfo).GetField("_mac", BindingFlags.NonPublic | BindingFlags.Static);
            cache.SetValue(null, string.Empty);
            Assert.Equal(first, WinInfo.MacAddress);
            cache.SetValue(null, "001122334455");
            Assert.Equal("001122334455", WinInfo.MacAddress);
            cache.SetValue(null, null);
        }
    }
}
