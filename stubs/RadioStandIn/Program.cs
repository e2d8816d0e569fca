// Command line of the radio stand-in: a stand-in for the radio (a device), used because no radio
// can be had. It speaks the program's protocol over TCP on this machine.
//   RadioStandIn.exe [--ini path/to/data.ini] [--address 127.0.0.1] [--port 6000] [--store FILE]
// With --ini, the radio is of the model the program is set for ([IntercomInfo] IntercomModel).
using System;
using System.IO;
using System.Threading;

namespace RadioStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = null, port = null, ini = null, store = null, model = null;
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (value == null)
                {
                    return Usage();
                }
                switch (args[i])
                {
                    case "--address": address = value; break;
                    case "--port": port = value; break;
                    case "--ini": ini = value; break;
                    case "--store": store = value; break;
                    default: return Usage();
                }
            }
            if (ini != null)
            {
                address = address ?? IniValue(ini, "Protocol", "TcpUrl");
                port = port ?? IniValue(ini, "Protocol", "TcpPort");
                model = IniValue(ini, "IntercomInfo", "IntercomModel");
            }
            int portNumber;
            if (!int.TryParse(port ?? "6000", out portNumber))
            {
                return Usage();
            }

            RadioStandIn radio = new RadioStandIn(address ?? "127.0.0.1", portNumber);
            radio.StoreFile = store;
            radio.Model = model;
            radio.Start();
            Console.WriteLine("radio stand-in listening on " + (address ?? "127.0.0.1") + ":" + radio.Port
                + (Console.IsInputRedirected ? "; stop it by killing the process" : "; Enter or Ctrl+C stops it"));
            if (Console.IsInputRedirected)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.ReadLine();
            radio.Stop();
            return 0;
        }

        static int Usage()
        {
            Console.WriteLine("usage: RadioStandIn.exe [--ini path/to/data.ini] [--address 127.0.0.1] [--port 6000] [--store FILE]");
            return 2;
        }

        // The value of key in [section] of an INI file, or null.
        static string IniValue(string path, string section, string key)
        {
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return null;
        }
    }
}
