// Stand-in for the framework SerialPort under Mono 6.8, whose ReceivedBytesThreshold throws NotImplementedException
// and whose DataReceived never fires: it opens the port path (e.g. a socat pty) through libc and raises DataReceived itself.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Only the members the program calls. Framing (BaudRate; 8N1 raw mode) is applied at Open;
    /// DataBits, Parity, StopBits and ReadBufferSize are only held. Text is ASCII, as in the real
    /// class. One thread reads the port into a buffer, another raises DataReceived, so a handler
    /// that blocks in ReadLine never stops the reading.
    /// </summary>
    public class SerialPort
    {
        const int InfiniteTimeout = -1;

        readonly object _sync = new object();      // guards the input buffer and the state below
        readonly object _writeSync = new object();
        readonly List<byte> _input = new List<byte>();
        string _portName = "COM1";   // the framework default; never a Linux path, so a bare Open() fails
        string _newLine = "\n";
        int _threshold = 1;
        int _readTimeout = InfiniteTimeout;
        int _writeTimeout = InfiniteTimeout;

        int _fd = -1;
        bool _open;
        int _generation;          // changes at each Open/Close, so old threads know to stop
        bool _newData;            // set by the reader, cleared by the event thread
        long _consumed;           // bytes taken out of the buffer by reads and discards
        Thread _reader;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort()
        {
        }

        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int ReadBufferSize { get; set; } = 4096;

        public string PortName
        {
            get { return _portName; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(PortName));
                if (value.Length == 0)
                    throw new ArgumentException("The port name cannot be empty.", nameof(PortName));
                if (IsOpen)
                    throw new InvalidOperationException("The port is already open.");
                _portName = value;
            }
        }

        public string NewLine
        {
            get { return _newLine; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("NewLine cannot be null or empty.", nameof(NewLine));
                _newLine = value;
            }
        }

        public int ReceivedBytesThreshold
        {
            get { return _threshold; }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException(nameof(ReceivedBytesThreshold));
                lock (_sync)
                {
                    _threshold = value;
                    _newData = true;
                    Monitor.PulseAll(_sync);
                }
            }
        }

        public int ReadTimeout
        {
            get { return _readTimeout; }
            set { _readTimeout = CheckTimeout(value, nameof(ReadTimeout)); }
        }

        public int WriteTimeout
        {
            get { return _writeTimeout; }
            set { _writeTimeout = CheckTimeout(value, nameof(WriteTimeout)); }
        }

        public bool IsOpen
        {
            get { lock (_sync) return _open; }
        }

        /// <summary>
        /// Lists the serial device nodes present: USB and ACM ports first, then ttyS. A port that is
        /// the kernel's active console (e.g. ttyS0 in a VM) is left out, so a port scan never takes
        /// it over.
        /// </summary>
        public static string[] GetPortNames()
        {
            var consoles = new List<string>();
            try
            {
                string active = File.ReadAllText("/sys/class/tty/console/active");
                consoles.AddRange(active.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception)
            {
            }
            var names = new List<string>();
            foreach (string prefix in new[] { "ttyUSB", "ttyACM", "ttyS" })
            {
                var group = new List<string>();
                try
                {
                    foreach (string path in Directory.GetFileSystemEntries("/dev", prefix + "*"))
                    {
                        string suffix = Path.GetFileName(path).Substring(prefix.Length);
                        int n;
                        bool isConsole = consoles.Contains(Path.GetFileName(path));
                        if (int.TryParse(suffix, out n) && !Directory.Exists(path) && !isConsole)
                            group.Add(path);
                    }
                }
                catch (Exception)
                {
                }
                group.Sort((a, b) => PortNumber(a, prefix).CompareTo(PortNumber(b, prefix)));
                names.AddRange(group);
            }
            return names.ToArray();
        }

        public void Open()
        {
            lock (_sync)
            {
                if (_open)
                    throw new InvalidOperationException("The port is already open.");

                int fd = Native.open(_portName, Native.O_RDWR | Native.O_NOCTTY | Native.O_NONBLOCK);
                if (fd < 0)
                {
                    int errno = Marshal.GetLastWin32Error();
                    if (errno == Native.EACCES || errno == Native.EPERM)
                        throw new UnauthorizedAccessException("Access to the port '" + _portName + "' is denied.");
                    throw new IOException("The port '" + _portName + "' cannot be opened (errno " + errno + ").");
                }

                MakeRaw(fd, BaudRate);
                // Bytes that arrived while nobody had the port open are dropped, as on a real line.
                Native.tcflush(fd, Native.TCIFLUSH);

                _fd = fd;
                _open = true;
                _input.Clear();
                _newData = false;
                int generation = ++_generation;

                _reader = new Thread(() => ReadLoop(fd, generation)) { IsBackground = true };
                _reader.Start();
                new Thread(() => EventLoop(generation)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Stops the reader (it polls with a 100 ms timeout, so it ends within about that), then
        /// closes the descriptor. The event thread is not waited for: it may be inside a handler
        /// that waits on the caller's thread; it raises nothing more.
        /// </summary>
        public void Close()
        {
            Thread reader;
            int fd;
            lock (_sync)
            {
                if (!_open)
                    return;
                _open = false;
                _generation++;
                reader = _reader;
                fd = _fd;
                _reader = null;
                _fd = -1;
                _input.Clear();
                Monitor.PulseAll(_sync);
            }
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join();
            lock (_writeSync)
                Native.close(fd);
        }

        public void DiscardInBuffer()
        {
            lock (_sync)
            {
                CheckOpen();
                _consumed += _input.Count;
                _input.Clear();
            }
        }

        public string ReadExisting()
        {
            lock (_sync)
            {
                CheckOpen();
                return Take(_input.Count, 0);
            }
        }

        /// <summary>Waits up to ReadTimeout for NewLine; returns the line without it.</summary>
        public string ReadLine()
        {
            byte[] nl = Encoding.ASCII.GetBytes(_newLine);
            int timeout = _readTimeout;
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout < 0 ? 0 : timeout);
            lock (_sync)
            {
                CheckOpen();
                int generation = _generation;
                while (true)
                {
                    int at = IndexOf(_input, nl);
                    if (at >= 0)
                        return Take(at, nl.Length);

                    if (timeout < 0)
                    {
                        Monitor.Wait(_sync);
                    }
                    else
                    {
                        int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0)
                            throw new TimeoutException("The operation has timed out.");
                        Monitor.Wait(_sync, left);
                    }
                    if (!_open || _generation != generation)
                        throw new InvalidOperationException("The port is closed.");
                }
            }
        }

        public void WriteLine(string text)
        {
            if (text == null)
                throw new ArgumentNullException(nameof(text));
            Write(Encoding.ASCII.GetBytes(text + _newLine));
        }

        void Write(byte[] data)
        {
            lock (_writeSync)
            {
                int fd, generation;
                lock (_sync)
                {
                    CheckOpen();
                    fd = _fd;
                    generation = _generation;
                }
                int timeout = _writeTimeout;
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout < 0 ? 0 : timeout);
                int done = 0;
                while (done < data.Length)
                {
                    byte[] chunk = data;
                    if (done > 0)
                    {
                        chunk = new byte[data.Length - done];
                        Array.Copy(data, done, chunk, 0, chunk.Length);
                    }
                    long n = (long)Native.write(fd, chunk, (IntPtr)chunk.Length);
                    if (n > 0)
                    {
                        done += (int)n;
                        continue;
                    }
                    int errno = Marshal.GetLastWin32Error();
                    if (n < 0 && errno != Native.EAGAIN && errno != Native.EINTR)
                        throw new IOException("Write to the port failed (errno " + errno + ").");

                    // The port cannot take more now: wait until it can, or until WriteTimeout.
                    lock (_sync)
                    {
                        if (_generation != generation)
                            throw new InvalidOperationException("The port is closed.");
                    }
                    int wait = 100;
                    if (timeout >= 0)
                    {
                        int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0)
                            throw new TimeoutException("The write timed out.");
                        wait = Math.Min(wait, left);
                    }
                    var pfd = new Native.PollFd { fd = fd, events = Native.POLLOUT };
                    Native.poll(ref pfd, (UIntPtr)1, wait);
                }
            }
        }

        void ReadLoop(int fd, int generation)
        {
            var buffer = new byte[4096];
            while (true)
            {
                lock (_sync)
                {
                    if (_generation != generation)
                        return;
                }
                var pfd = new Native.PollFd { fd = fd, events = Native.POLLIN };
                int ready = Native.poll(ref pfd, (UIntPtr)1, 100);
                if (ready <= 0)
                    continue;   // timeout, or EINTR from the runtime's signals

                long n = 0;
                if ((pfd.revents & Native.POLLIN) != 0)
                    n = (long)Native.read(fd, buffer, (IntPtr)buffer.Length);
                if (n > 0)
                {
                    lock (_sync)
                    {
                        if (_generation != generation)
                            return;
                        for (int i = 0; i < n; i++)
                            _input.Add(buffer[i]);
                        _newData = true;
                        Monitor.PulseAll(_sync);
                    }
                }
                else if ((pfd.revents & (Native.POLLHUP | Native.POLLERR | Native.POLLNVAL)) != 0)
                {
                    // Other end gone (e.g. socat stopped): nothing to read, avoid spinning.
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Raises DataReceived when new data has come and at least ReceivedBytesThreshold bytes
        /// wait. When a handler consumed data and enough still waits, it raises again, so a backlog
        /// of lines drains without waiting for more input.
        /// </summary>
        void EventLoop(int generation)
        {
            var args = new SerialDataReceivedEventArgs();
            while (true)
            {
                long consumedBefore;
                lock (_sync)
                {
                    while (_generation == generation && !(_newData && _input.Count >= _threshold))
                        Monitor.Wait(_sync);
                    if (_generation != generation)
                        return;
                    _newData = false;
                    consumedBefore = _consumed;
                }

                var handler = DataReceived;
                if (handler != null)
                {
                    try
                    {
                        handler(this, args);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("SerialPort stand-in: DataReceived handler threw: " + e);
                    }
                }

                lock (_sync)
                {
                    if (_consumed != consumedBefore && _input.Count >= _threshold)
                        _newData = true;
                }
            }
        }

        // Removes count bytes (plus skip more) from the front of the buffer; returns the count as text.
        string Take(int count, int skip)
        {
            string text = Encoding.ASCII.GetString(_input.GetRange(0, count).ToArray());
            _input.RemoveRange(0, count + skip);
            _consumed += count + skip;
            return text;
        }

        void CheckOpen()
        {
            if (!_open)
                throw new InvalidOperationException("The port is closed.");
        }

        static int IndexOf(List<byte> data, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= data.Count; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        static int CheckTimeout(int value, string name)
        {
            if (value < 0 && value != InfiniteTimeout)
                throw new ArgumentOutOfRangeException(name);
            return value;
        }

        static int PortNumber(string path, string prefix)
        {
            return int.Parse(Path.GetFileName(path).Substring(prefix.Length));
        }

        // Puts a tty into raw 8N1 at the given speed (ignored by a pty); a non-tty is left as it is.
        static void MakeRaw(int fd, int baud)
        {
            var termios = new byte[256];   // struct termios is 60 bytes on Linux; room to spare
            if (Native.tcgetattr(fd, termios) != 0)
                return;
            Native.cfmakeraw(termios);
            // c_cflag is the third 32-bit field: keep the receiver on and ignore modem lines.
            uint cflag = BitConverter.ToUInt32(termios, 8) | Native.CREAD | Native.CLOCAL;
            Array.Copy(BitConverter.GetBytes(cflag), 0, termios, 8, 4);
            uint speed = Native.SpeedCode(baud);
            if (speed != 0)
            {
                Native.cfsetispeed(termios, speed);
                Native.cfsetospeed(termios, speed);
            }
            Native.tcsetattr(fd, Native.TCSANOW, termios);
        }

        // Linux libc calls (x86-64 / generic constants).
        static class Native
        {
            public const int O_RDWR = 0x2;
            public const int O_NOCTTY = 0x100;
            public const int O_NONBLOCK = 0x800;
            public const short POLLIN = 0x1;
            public const short POLLOUT = 0x4;
            public const short POLLERR = 0x8;
            public const short POLLHUP = 0x10;
            public const short POLLNVAL = 0x20;
            public const int EPERM = 1;
            public const int EINTR = 4;
            public const int EAGAIN = 11;
            public const int EACCES = 13;
            public const int TCIFLUSH = 0;
            public const int TCSANOW = 0;
            public const uint CREAD = 0x80;
            public const uint CLOCAL = 0x800;

            [StructLayout(LayoutKind.Sequential)]
            public struct PollFd
            {
                public int fd;
                public short events;
                public short revents;
            }

            [DllImport("libc", SetLastError = true)]
            public static extern int open(string path, int flags);

            [DllImport("libc", SetLastError = true)]
            public static extern int close(int fd);

            [DllImport("libc", SetLastError = true)]
            public static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);

            [DllImport("libc", SetLastError = true)]
            public static extern IntPtr read(int fd, byte[] buf, IntPtr count);

            [DllImport("libc", SetLastError = true)]
            public static extern IntPtr write(int fd, byte[] buf, IntPtr count);

            [DllImport("libc", SetLastError = true)]
            public static extern int tcflush(int fd, int queue);

            [DllImport("libc", SetLastError = true)]
            public static extern int tcgetattr(int fd, byte[] termios);

            [DllImport("libc", SetLastError = true)]
            public static extern int tcsetattr(int fd, int action, byte[] termios);

            [DllImport("libc")]
            public static extern void cfmakeraw(byte[] termios);

            [DllImport("libc")]
            public static extern int cfsetispeed(byte[] termios, uint speed);

            [DllImport("libc")]
            public static extern int cfsetospeed(byte[] termios, uint speed);

            public static uint SpeedCode(int baud)
            {
                switch (baud)
                {
                    case 9600: return 0xD;
                    case 19200: return 0xE;
                    case 38400: return 0xF;
                    case 57600: return 0x1001;
                    case 115200: return 0x1002;
                    case 230400: return 0x1003;
                    case 460800: return 0x1004;
                    case 921600: return 0x1007;
                    default: return 0;
                }
            }
        }
    }
}
