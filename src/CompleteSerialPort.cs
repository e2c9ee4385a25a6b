/*
 * Wraps one shared SerialPort for command-and-reply exchanges with a device over text lines ending
 * in "\r\n". The TryConnectSerial overloads create or reconfigure SerialClientHandler and open it,
 * first by SerialPortName and then by trying each system port name in turn. A connect has to
 * succeed before the write and read methods are used, since they work on SerialClientHandler
 * directly. Those methods poll in fixed sleeps and accumulate what arrives. A missing reply is
 * reported by throwing ArgumentNullException rather than by a return value.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace power_booster_ui_v1._0
{
  public class CompleteSerialPort
  {
    /// <summary>
    /// Object initializers run after the constructor body, so SerialPortName still holds its
    /// default when this first attempt runs. The attempt's result is discarded.
    /// </summary>
    public CompleteSerialPort()
    {
      this.TryConnectSerial();
    }

    /// <summary>
    /// The port every method uses; it is null until a TryConnectSerial overload creates it, and the
    /// baud-taking overload replaces it whenever it is not open.
    /// </summary>
    public SerialPort SerialClientHandler { get; set; }

    public string SerialPortName { get; set; }

    public bool WriteCommandTimeout(
      string command,
      int timeoutms,
      int intervalCheckms,
      string stringCheck,
      int resendtry = 2)
    {
      if (!this.SerialClientHandler.IsOpen)
        return false;
      // Example: timeoutms 1000, intervalCheckms 100 and resendtry 2 give 10 checks and a
      // resendInterval of 5. resendCounter starts at 10, so the command goes out on the first
      // check (10 % 5 == 0) and again on the sixth (5). timeoutms / resendtry must be at least
      // intervalCheckms, or resendInterval is zero.
      int remainingChecks = timeoutms / intervalCheckms;
      int resendInterval = timeoutms / resendtry / intervalCheckms;
      int resendCounter = timeoutms / intervalCheckms;
      string response = "";
      // Clearing the input first means only bytes that arrive during this call can count as the
      // reply.
      this.SerialClientHandler.DiscardInBuffer();
      // With an empty stringCheck, any received text ends the loop. Otherwise text accumulates
      // across reads until it contains stringCheck, so a reply split over several reads still
      // matches.
      if (stringCheck == string.Empty)
      {
        for (; remainingChecks != 0 && string.IsNullOrEmpty(response); --remainingChecks)
        {
          // An empty command makes the method only listen.
          if (command != string.Empty)
          {
            if (resendCounter % resendInterval == 0 || resendCounter == 0)
              this.SerialClientHandler.WriteLine(command);
          }
          Thread.Sleep(intervalCheckms);
          response += this.SerialClientHandler.ReadExisting();
          --resendCounter;
        }
      }
      else
      {
        for (; remainingChecks != 0 && !response.Contains(stringCheck); --remainingChecks)
        {
          if (command != string.Empty)
          {
            if (resendCounter % resendInterval == 0 || resendCounter == 0)
              this.SerialClientHandler.WriteLine(command);
          }
          Thread.Sleep(intervalCheckms);
          response += this.SerialClientHandler.ReadExisting();
          --resendCounter;
        }
      }
      // Contains with an empty stringCheck is always true, so in that mode only silence throws.
      // Success returns true, and false comes only from a closed port.
      if (response == string.Empty || !response.Contains(stringCheck))
        throw new ArgumentNullException();
      return true;
    }

    /// <summary>
    /// Resends the command on every try until ReadLine returns a non-empty line. ReadLine waits for
    /// "\r\n" up to the port's ReadTimeout; a try that times out counts as an empty line.
    /// </summary>
    public string ReadCommandTimeout(string command, int timeoutms, int intervalms)
    {
      // Each try writes, sleeps intervalms and may then block in ReadLine for up to ReadTimeout.
      // Example: 2000 / 500 gives 4 tries, which can take 4 × (500 + 1000) = 6000 ms with the 1000
      // ms timeout.
      int remainingTries = timeoutms / intervalms;
      string response = "";
      this.SerialClientHandler.DiscardInBuffer();
      while (remainingTries != 0 && response == string.Empty)
      {
        this.SerialClientHandler.WriteLine(command);
        Thread.Sleep(intervalms);
        try
        {
          response = this.SerialClientHandler.ReadLine();
        }
        catch (TimeoutException)
        {
        }
        --remainingTries;
      }
      if (response == string.Empty)
        throw new ArgumentNullException();
      return response;
    }

    /// <summary>
    /// Sends once after one interval's pause, then accumulates ReadExisting until check appears. It
    /// throws ArgumentNullException when the tries run out before check has come.
    /// </summary>
    public string ReadCommandTimeout(
      string command,
      int timeoutms,
      int intervalms,
      string check)
    {
      // Example: timeoutms 2000 and intervalms 200 give 10 polls after the first 200 ms pause, so
      // about 2200 ms before giving up.
      int remainingTries = timeoutms / intervalms;
      string response = "";
      this.SerialClientHandler.DiscardInBuffer();
      Thread.Sleep(intervalms);
      this.SerialClientHandler.WriteLine(command);
      while (remainingTries != 0 && !response.Contains(check))
      {
        Thread.Sleep(intervalms);
        response += this.SerialClientHandler.ReadExisting();
        --remainingTries;
      }
      if (!response.Contains(check))
        throw new ArgumentNullException();
      return response;
    }

    public bool TryConnectSerial()
    {
      try
      {
        // The port is built only once here; later calls reuse it with whatever settings it has.
        if (this.SerialClientHandler == null)
          this.SerialClientHandler = new SerialPort()
          {
            BaudRate = 115200,
            WriteTimeout = 3000,
            ReadTimeout = 3000,
            NewLine = "\r\n",
            ReceivedBytesThreshold = 60
          };
        if (!this.SerialClientHandler.IsOpen)
        {
          try
          {
            this.SerialClientHandler.PortName = this.SerialPortName;
            this.SerialClientHandler.Open();
            if (this.SerialClientHandler.IsOpen)
              return true;
          }
          catch (Exception ex)
          {
            try
            {
              // The scan keeps the first system port that opens. An Open that throws ends the
              // whole scan with false, so ports listed after it are not tried.
              foreach (string portName in SerialPort.GetPortNames())
              {
                this.SerialClientHandler.PortName = portName;
                this.SerialClientHandler.Open();
                if (this.SerialClientHandler.IsOpen)
                  return true;
              }
            }
            catch (Exception ex1)
            {
              return false;
            }
          }
        }
        if (this.SerialClientHandler.IsOpen)
          return true;
        return false;
      }
      catch (Exception ex)
      {
      }
      return false;
    }

    /// <summary>
    /// A port that is not open, such as the one the constructor made, is created anew with these
    /// settings; an open port changes them only when its baud differs. With an open port at the
    /// same baud, the other arguments are ignored. Opening by name,
    /// reopening and the already-open case wait 100 ms before returning true, while the port scan
    /// returns without waiting.
    /// </summary>
    public bool TryConnectSerial(
      int baud,
      int threshold = 60,
      StopBits bits = StopBits.One,
      Parity parity = Parity.None,
      int databits = 8)
    {
      try
      {
        if (this.SerialClientHandler == null || !this.SerialClientHandler.IsOpen)
          this.SerialClientHandler = new SerialPort()
          {
            BaudRate = baud,
            WriteTimeout = 1000,
            ReadTimeout = 1000,
            ReadBufferSize = 2000000,
            NewLine = "\r\n",
            ReceivedBytesThreshold = threshold,
            StopBits = bits,
            Parity = parity,
            DataBits = databits
          };
        if (!this.SerialClientHandler.IsOpen)
        {
          try
          {
            this.SerialClientHandler.PortName = this.SerialPortName;
            this.SerialClientHandler.Open();
            if (this.SerialClientHandler.IsOpen)
            {
              Thread.Sleep(100);
              return true;
            }
          }
          catch (Exception ex)
          {
            try
            {
              // As in the parameterless overload, the first port that opens wins and any throwing
              // Open ends the scan with false.
              foreach (string portName in SerialPort.GetPortNames())
              {
                this.SerialClientHandler.PortName = portName;
                this.SerialClientHandler.Open();
                if (this.SerialClientHandler.IsOpen)
                  return true;
              }
            }
            catch (Exception ex1)
            {
              return false;
            }
          }
        }
        else if (this.SerialClientHandler.BaudRate != baud)
        {
          // An open port at a new baud is closed, given all the new settings and reopened on its
          // current PortName, without trying SerialPortName or a scan.
          this.SerialClientHandler.Close();
          this.SerialClientHandler.BaudRate = baud;
          this.SerialClientHandler.ReceivedBytesThreshold = threshold;
          this.SerialClientHandler.StopBits = bits;
          this.SerialClientHandler.Parity = parity;
          this.SerialClientHandler.DataBits = databits;
          this.SerialClientHandler.Open();
          if (this.SerialClientHandler.IsOpen)
          {
            Thread.Sleep(100);
            return true;
          }
          return false;
        }
        else
        {
          Thread.Sleep(100);
          return true;
        }
        return false;
      }
      catch (Exception ex)
      {
      }
      return false;
    }
  }
}
