// Stand-in for the bank's SAMAN_PcToPos terminal SDK, which no registry serves: only the members
// samanpos.Form1 uses. It really talks to the terminal on the named serial port: the request text
// goes out in UTF-8 between STX (0x02) and ETX (0x03), and the reply, framed the same way, fills
// XmlRecieve (its XML elements), ReturnedMessage (its Message element) and XmlRecieveState.
using System;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SAMAN_PcToPos
{
    public class TTerminal
    {
        const byte Stx = 0x02, Etx = 0x03;
        readonly SerialPort port;
        readonly StringBuilder received = new StringBuilder();
        string state = "", xml = "", message = "", error = "";

        public TTerminal(string portName)
        {
            port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One) { Encoding = Encoding.UTF8, ReadTimeout = 200 };
        }

        public bool IsPortOpen { get { return port.IsOpen; } }

        /// <summary>"" while waiting, "XMLRecive" once a reply has come, "XMLError" for a reply that is not XML.</summary>
        public string XmlRecieveState { get { return Volatile.Read(ref state); } }
        public string XmlRecieve { get { return xml; } }
        public string ReturnedMessage { get { return message; } }
        public string XmlError { get { return error; } }

        public void OpenPort()
        {
            port.Open();
            new Thread(ReadReplies) { IsBackground = true }.Start();
        }

        public void ClosePort()
        {
            if (port.IsOpen) port.Close();
        }

        /// <summary>Sends the request; false when the port is closed or the write fails.</summary>
        public bool SendToCOM(string request)
        {
            lock (received) { received.Clear(); }
            Volatile.Write(ref state, "");
            try
            {
                var body = Encoding.UTF8.GetBytes(request);
                var frame = new byte[body.Length + 2];
                frame[0] = Stx;
                body.CopyTo(frame, 1);
                frame[frame.Length - 1] = Etx;
                port.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception exception)
            {
                error = exception.Message;
                return false;
            }
        }

        /// <summary>Reads what the terminal sends while the port is open.</summary>
        void ReadReplies()
        {
            var buffer = new byte[1024];
            while (port.IsOpen)
            {
                try
                {
                    int count = port.Read(buffer, 0, buffer.Length);
                    if (count > 0) Received(buffer, count);
                }
                catch (TimeoutException) { }
                catch (Exception) { return; }
            }
        }

        void Received(byte[] buffer, int count)
        {
            string reply;
            lock (received)
            {
                received.Append(Encoding.UTF8.GetString(buffer, 0, count));
                string text = received.ToString();
                int start = text.IndexOf((char)Stx), end = text.IndexOf((char)Etx, start + 1);
                if (start < 0 || end < 0) return;
                reply = text.Substring(start + 1, end - start - 1).Trim();
                received.Remove(0, end + 1);
            }
            if (reply.StartsWith("<"))
            {
                xml = reply;
                var match = Regex.Match(reply, "<Message>(.*?)</Message>", RegexOptions.Singleline);
                message = match.Success ? match.Groups[1].Value : "";
                Volatile.Write(ref state, "XMLRecive");
            }
            else
            {
                error = reply;
                Volatile.Write(ref state, "XMLError");
            }
        }
    }
}
