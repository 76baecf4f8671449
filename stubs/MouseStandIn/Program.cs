// Stands in for the hands that plug the mouse and the receiver in and out: plugs the stand-ins in,
// runs the driver program's own entry point (DriverCore.exe, same folder) on this STA thread, and
// reads commands from the console.
using System;
using System.Reflection;
using System.Threading;

namespace MouseStandIn
{
    static class Program
    {
        const string Help = "commands: plug|unplug mouse|receiver; notify mouse|receiver <kind hex> <value hex>; link lost; quit";

        [STAThread]
        static void Main()
        {
            var standIn = StandIn.Install();
            var console = new Thread(() => Commands(standIn)) { IsBackground = true };
            console.Start();
            Assembly.Load("DriverCore").EntryPoint.Invoke(null, null);
        }

        static void Commands(StandIn standIn)
        {
            Console.WriteLine(Help);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Trim().ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    var device = w.Length < 2 ? null : w[1] == "mouse" ? standIn.Mouse : w[1] == "receiver" ? standIn.Receiver : null;
                    if (device != null && w.Length == 2 && w[0] == "plug")
                        standIn.Plug(device);
                    else if (device != null && w.Length == 2 && w[0] == "unplug")
                        standIn.Unplug(device);
                    else if (device != null && w.Length == 4 && w[0] == "notify")
                        standIn.Notify(device, Convert.ToByte(w[2], 16), Convert.ToByte(w[3], 16));
                    else if (line.Trim() == "link lost")
                        standIn.Notify(standIn.Receiver, 6, 0);
                    else if (line.Trim() == "quit")
                        Environment.Exit(0);
                    else
                    {
                        Console.WriteLine(Help);
                        continue;
                    }
                    Console.WriteLine("ok");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
