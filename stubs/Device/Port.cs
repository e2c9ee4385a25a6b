// Plain stand-in for the booster device, not the device: its end of the serial line, a tty (the socat pty) opened through libc.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BoosterDevice
{
    /// <summary>
    /// Non-blocking tty access. Writes give up when the line stays blocked (nobody reading on the
    /// other end), like a UART that sends into an unplugged cable, so the device never hangs.
    /// </summary>
    sealed class Port
    {
        const int O_RDWR = 0x2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        const short POLLIN = 0x1, POLLOUT = 0x4, POLLERR = 0x8, POLLHUP = 0x10, POLLNVAL = 0x20;
        const int EINTR = 4, EAGAIN = 11;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr read(int fd, byte[] buf, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr write(int fd, byte[] buf, IntPtr count);

        readonly int _fd;

        Port(int fd)
        {
            _fd = fd;
        }

        public static Port Open(string path)
        {
            int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (fd < 0)
                throw new IOException("cannot open " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
            return new Port(fd);
        }

        /// <summary>Bytes read into buf; 0 when nothing came within timeoutMs; -1 when the line hung up.</summary>
        public int Read(byte[] buf, int timeoutMs)
        {
            var pfd = new PollFd { fd = _fd, events = POLLIN };
            if (poll(ref pfd, (UIntPtr)1, timeoutMs) <= 0)
                return 0;
            if ((pfd.revents & POLLIN) != 0)
            {
                long n = (long)read(_fd, buf, (IntPtr)buf.Length);
                if (n > 0)
                    return (int)n;
            }
            if ((pfd.revents & (POLLHUP | POLLERR | POLLNVAL)) != 0)
                return -1;
            return 0;
        }

        /// <summary>Writes the text; drops what is left after stallMs without progress. False if it dropped.</summary>
        public bool Write(string text, int stallMs)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            int done = 0;
            DateTime lastProgress = DateTime.UtcNow;
            while (done < data.Length)
            {
                byte[] chunk = data;
                if (done > 0)
                {
                    chunk = new byte[data.Length - done];
                    Array.Copy(data, done, chunk, 0, chunk.Length);
                }
                long n = (long)write(_fd, chunk, (IntPtr)chunk.Length);
                if (n > 0)
                {
                    done += (int)n;
                    lastProgress = DateTime.UtcNow;
                    continue;
                }
                int errno = Marshal.GetLastWin32Error();
                if (n < 0 && errno != EAGAIN && errno != EINTR)
                    return false;
                if ((DateTime.UtcNow - lastProgress).TotalMilliseconds > stallMs)
                    return false;
                var pfd = new PollFd { fd = _fd, events = POLLOUT };
                poll(ref pfd, (UIntPtr)1, 50);
            }
            return true;
        }
    }
}
