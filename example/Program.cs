using System;
using Elledor.App.Common;

namespace Example
{
    /// <summary>
    /// Does a caller's part for each library, one command word each.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "wininfo":
                    Console.WriteLine("MacAddress: " + WinInfo.MacAddress);
                    Console.WriteLine("GetHostName: " + WinInfo.GetHostName);
                    Console.WriteLine("GetMachineName: " + WinInfo.GetMachineName);
                    Console.WriteLine("ProgramPath: " + WinInfo.ProgramPath);
                    Console.WriteLine("MotherboardID: " + WinInfo.MotherboardID);
                    Console.WriteLine("GetCPUId: " + WinInfo.GetCPUId());
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Example.exe wininfo");
                    return 2;
            }
        }
    }
}
