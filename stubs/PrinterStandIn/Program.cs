// Stands in for the fiscal printer (a device that is not here) and speaks the protocol as the
// program's code speaks it. This file: the console program.
using System;
using System.Threading;

namespace PrinterStandIn
{
    public static class Program
    {
        /// <summary>
        /// PrinterStandIn [port] [--data file] [--mqtt key [--broker host]]: listens on 127.0.0.1:port
        /// (default 9100), or with --mqtt answers through the MQTT broker (default 127.0.0.1) instead.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 9100;
            string data = PrinterMemory.DefaultFile, key = null, broker = "127.0.0.1";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else if (args[i] == "--mqtt" && i + 1 < args.Length)
                    key = args[++i];
                else if (args[i] == "--broker" && i + 1 < args.Length)
                    broker = args[++i];
                else if (!int.TryParse(args[i], out port))
                {
                    Console.Error.WriteLine("usage: PrinterStandIn [port] [--data file] [--mqtt key [--broker host]]");
                    return 2;
                }
            }
            var server = new PrinterServer(PrinterMemory.Load(data));
            if (key != null)
            {
                server.StartMqtt(broker, key);
                Console.WriteLine("Printer stand-in: MQTT broker {0}, topics printer/{1}/cmd and /res", broker, key);
            }
            else
            {
                Console.WriteLine("Printer stand-in: listening on 127.0.0.1:{0}", server.Start(port));
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
