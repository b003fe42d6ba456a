// The stand-in module as a console program: DmxrModule.exe <its end of the pty> <COMn> [--old-firmware]
// plugs in the adapter's registry entries for COMn, then answers on the line and prints each
// request, its answer and each level that it takes.
using System;
using System.IO;

namespace DmxrModule
{
    static class Program
    {
        static void Main(string[] args)
        {
            AdapterRegistry.Plug(args[1]);
            using (var input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Console.WriteLine("module ready on {0}, DMX512 address 1", args[1]);
                new ReceiverModule(input, output, args.Length > 2 && args[2] == "--old-firmware", Console.Out).Run();
            }
        }
    }
}
