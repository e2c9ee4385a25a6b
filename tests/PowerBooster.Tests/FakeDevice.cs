/*
 * These are test helpers for talking to the program through a pseudo-terminal and for driving its
 * WinForms UI. FakeDevice starts socat, which links two raw pseudo-terminals under a random name
 * in /tmp. The program is given the "-app" end through AppPath, and the fake keeps the "-dev" end.
 * A background thread splits what the program writes into lines, hands each one to the answer
 * function and writes back any reply through Send. Tests can also call Send directly. Dispose
 * kills socat and closes the stream, and the reading thread then ends through one of its caught
 * exceptions. Ui waits while pumping the message loop, acts on modal dialogs from a timer, and
 * finds nested controls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PowerBooster.Tests
{
    /// <summary>
    /// The far end of a socat pty pair: answers the lines the program sends and writes device lines.
    /// </summary>
    internal sealed class FakeDevice : IDisposable
    {
        private readonly Process _socat;
        private readonly FileStream _stream;
        /// <summary>
        /// Maps each line received from the program, without its line ending, to the text to send
        /// back, or to null for no reply.
        /// </summary>
        private readonly Func<string, string> _answer;

        public FakeDevice(Func<string, string> answer)
        {
            _answer = answer;
            // The random eight-character suffix keeps parallel or leftover fakes from sharing link
            // paths.
            string name = "/tmp/pb-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AppPath = name + "-app";
            string devicePath = name + "-dev";
            _socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + AppPath + " pty,raw,echo=0,link=" + devicePath) { UseShellExecute = false });
            // Polls for up to 50 × 100 ms = 5 s until socat has made both links. If they are still
            // missing after that, the FileStream open below throws.
            for (int i = 0; i < 50 && !(File.Exists(AppPath) && File.Exists(devicePath)); i++) Thread.Sleep(100);
            // A buffer size of 1 makes the stream pass reads and writes almost straight through to
            // the pty, so replies are not held back.
            _stream = new FileStream(devicePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public string AppPath { get; private set; }

        private void Listen()
        {
            var line = new StringBuilder();
            var buffer = new byte[256];
            try
            {
                int count;
                while ((count = _stream.Read(buffer, 0, buffer.Length)) > 0)
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, count))
                    {
                        // Only '\n' ends a line, and '\r' is dropped, so "1119\r\n" and "1119\n"
                        // both reach the answer function as "1119". Text after the last '\n' is
                        // held until more bytes arrive and is never answered if none come.
                        if (c != '\n') { if (c != '\r') line.Append(c); continue; }
                        string reply = _answer(line.ToString());
                        line.Clear();
                        if (reply != null) Send(reply);
                    }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Each line gets "\r\n" appended, so Send("a", "b") writes "a\r\nb\r\n" in one write.
        /// </summary>
        public void Send(params string[] lines)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(string.Concat(lines.Select(l => l + "\r\n")));
            // The listening thread and the test thread can both call Send. The lock keeps each
            // call's bytes together on the stream.
            lock (_stream)
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when socat has already exited, and that case
            // is ignored. The wait afterwards is capped at 2 s.
            try { _socat.Kill(); } catch (InvalidOperationException) { }
            _socat.WaitForExit(2000);
            // Closing the stream makes a blocked Read in Listen fail, and the catch blocks there
            // end the thread quietly.
            _stream.Dispose();
        }
    }

    internal static class Ui
    {
        /// <summary>Pumps the message loop until the condition holds or five seconds pass.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked before every pump, so one that already holds returns true
            // without pumping. Otherwise it is checked about every 20 ms until more than 5000 ms
            // have passed, and then the method gives false.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs the action on the first open form whose title matches, from a timer on this thread,
        /// so it reaches a modal dialog the code under test shows.
        /// </summary>
        public static System.Windows.Forms.Timer OnDialog(string title, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form whose title matches exactly counts, so a hidden window with
                // the same title is skipped.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                if (dialog == null) return;
                // The timer is stopped before the action runs, so the action runs once even if it
                // pumps messages or shows another window.
                timer.Stop();
                action(dialog);
            };
            timer.Start();
            // The timer is returned so the caller can stop it if the dialog never appears.
            return timer;
        }

        public static T Find<T>(Control parent) where T : Control
        {
            // The search is depth-first in Controls order, and each child is tested before its
            // descendants. The first match wins, and null comes back when nothing matches.
            foreach (Control child in parent.Controls)
            {
                if (child is T found) return found;
                T inner = Find<T>(child);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
