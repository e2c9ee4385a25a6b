// Plain stand-in for the booster device, not the device: a console program on the far end of a socat pty pair that answers the program's commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace BoosterDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono BoosterDevice.exe <tty path, e.g. /tmp/booster-device>");
                return 2;
            }
            Port port;
            try
            {
                port = Port.Open(args[0]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("booster device stand-in on " + args[0]);
            new Device(port).Run();
            Console.WriteLine("line hung up, exiting");
            return 0;
        }
    }

    /// <summary>
    /// Commands: 2605 map, 2000 live stream, 2604 set map, 1119 log. All output goes through
    /// Send under _writeLock, and StopStream takes the same lock, so no stream line follows it.
    /// </summary>
    sealed class Device
    {
        const string Ack = "1A00";
        const double DiagnosticSeconds = 6.0;

        readonly Port _port;
        readonly Simulation _sim = new Simulation();
        readonly object _writeLock = new object();
        int _profile = 300;    // profile code: profile number x 100
        int _cutOff = 1050;    // cut-off code: volts x 100
        int _teeth = 5;
        bool _streaming;
        int _streamRun;        // changes at each start/stop, so an old stream thread stops
        int _scan;

        public Device(Port port)
        {
            _port = port;
        }

        public void Run()
        {
            var buffer = new byte[1024];
            var line = new StringBuilder();
            while (true)
            {
                int n = _port.Read(buffer, 200);
                if (n < 0)
                    return;
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buffer[i];
                    if (c == '\n')
                    {
                        string command = line.ToString().Trim();
                        line.Clear();
                        if (command.Length > 0)
                            Handle(command);
                    }
                    else if (line.Length < 256)
                    {
                        line.Append(c);
                    }
                }
            }
        }

        void Handle(string command)
        {
            string[] f = command.Split(';');
            switch (f[0])
            {
                case "2605":
                {
                    bool was = StopStream();
                    string reply = string.Format("A605;{0};{1};{2};{3}", _profile, _cutOff, _teeth, Ack);
                    Send(reply);
                    Log(command, reply + (was ? " (stream stopped)" : ""));
                    break;
                }
                case "2000":
                    if (StartStream())
                        Log(command, "live stream started");
                    else
                        Log(command, "stream already running, ignored");
                    break;
                case "2604":
                {
                    int profile, cutOff, teeth;
                    if (f.Length >= 4 && int.TryParse(f[1], out profile) && int.TryParse(f[2], out cutOff)
                        && int.TryParse(f[3], out teeth) && teeth > 0)
                    {
                        _profile = profile;
                        _cutOff = cutOff;
                        _teeth = teeth;
                        Send(Ack);
                        Log(command, Ack + " (stored)");
                    }
                    else
                    {
                        Log(command, "malformed, ignored");
                    }
                    break;
                }
                case "1119":
                {
                    bool was = StopStream();
                    List<int> missed;
                    List<string> records = _sim.MakeLog(_teeth, out missed);
                    var text = new StringBuilder();
                    text.Append("9119;").Append(records.Count).Append("\r\n");
                    foreach (string r in records)
                        text.Append(r).Append("\r\n");
                    bool sent;
                    lock (_writeLock)
                        sent = _port.Write(text.ToString(), 3000);
                    Log(command, "9119;" + records.Count + " + " + records.Count + " records, teeth " + _teeth
                        + ", missed teeth at " + string.Join(",", missed) + (was ? " (stream stopped)" : "")
                        + (sent ? "" : " [line blocked, rest dropped]"));
                    break;
                }
                default:
                    Log(command, "unknown, ignored");
                    break;
            }
        }

        bool StartStream()
        {
            int run;
            lock (_writeLock)
            {
                if (_streaming)
                    return false;
                _streaming = true;
                run = ++_streamRun;
                _sim.NewRun();
                _scan++;
            }
            new Thread(() => StreamLoop(run)) { IsBackground = true }.Start();
            return true;
        }

        bool StopStream()
        {
            lock (_writeLock)
            {
                bool was = _streaming;
                _streaming = false;
                _streamRun++;
                return was;
            }
        }

        /// <summary>
        /// About 10 lines a second: 9608 every tick, 9607 every 2 s, and 9606 once when the
        /// diagnostic phase (charge type 2) ends and charging (type 3) begins.
        /// </summary>
        void StreamLoop(int run)
        {
            var clock = Stopwatch.StartNew();
            bool resultSent = false;
            for (int tick = 0; ; tick++)
            {
                int wait = tick * 100 - (int)clock.ElapsedMilliseconds;
                if (wait > 0)
                    Thread.Sleep(wait);
                double t = clock.Elapsed.TotalSeconds;
                Sample s = _sim.At(t);
                bool diagnostic = t < DiagnosticSeconds;

                var text = new StringBuilder();
                text.AppendFormat("9608;{0};{1};{2};{3};{4};{5};0;{6};{7}\r\n",
                    Simulation.Hundredths(s.BatteryV), Simulation.Hundredths(s.Current),
                    Simulation.Hundredths(s.OutV), Simulation.Hundredths(s.OilBar), (int)Math.Round(s.Rpm),
                    Simulation.Hundredths(s.PumpBar), diagnostic ? 2 : 3, (int)t);
                if (tick % 20 == 0)
                    text.AppendFormat("9607;{0};{1};{2}\r\n", _profile, _cutOff * 100, _teeth);
                string result = null;
                if (diagnostic)
                {
                    _sim.AddDiagnostic(s);
                }
                else if (!resultSent)
                {
                    int rin, cca;
                    _sim.Result(out rin, out cca);
                    result = string.Format("9606;{0};{1};{2}", _scan, rin, cca);
                    text.Append(result).Append("\r\n");
                    resultSent = true;
                }

                lock (_writeLock)
                {
                    if (run != _streamRun)
                        return;
                    if (!_port.Write(text.ToString(), 500) && tick % 50 == 0)
                        Console.WriteLine("  (line blocked: nobody reading, stream lines dropped)");
                }
                if (result != null)
                    Console.WriteLine("  diagnostic done: " + result);
            }
        }

        void Send(string line)
        {
            lock (_writeLock)
                _port.Write(line + "\r\n", 1000);
        }

        static void Log(string command, string what)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " <- " + command + "  -> " + what);
        }
    }
}
