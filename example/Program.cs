using System;
using Elledor.App.Common;
using Elledor.App.Common.Validate;
using Elledor.Common.DesignerSplash;
using Elledor.QRCodeGenerator;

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
                case "qr":
                    int size = args.Length > 3 ? int.Parse(args[3]) : 200;
                    string message = new Generate().RenderImage(args[1], args[2], size, size, args.Length > 4 ? args[4] : "L");
                    Console.WriteLine(message == "" ? "written " + args[2] : message);
                    return message == "" ? 0 : 1;
                case "splash":
                    Console.WriteLine(new DesignerSplash().ShowSplash(args[1], 0));
                    return 0;
                case "about":
                    new DesignerSplash().ShowAbout(args[1]);
                    return 0;
                case "validate":
                    ContentValidationType type = (ContentValidationType)Enum.Parse(typeof(ContentValidationType), args[1], true);
                    bool valid = CValidate.ValidateText(args[2], 0, type, "", false, args.Length > 3 ? args[3] : "", args.Length > 4 ? args[4] : "");
                    Console.WriteLine(valid);
                    if (!valid)
                        Console.WriteLine(CValidate.AllowedTypePatternErrorString(type));
                    return valid ? 0 : 1;
                default:
                    Console.Error.WriteLine("usage: Example.exe wininfo | qr TEXT OUTFILE [SIZE] [LEVEL] | splash VERSION | about VERSION | validate TYPE TEXT [MIN MAX]");
                    return 2;
            }
        }
    }
}
