/*
 * Drives a card terminal over a serial port. Pay validates a request and writes its packet.
 * Replies arrive later through the port's DataReceived event, which gathers chunks in
 * _reciveBuffer until the data ends with three finish bytes, then raises OnReciveDataFromTerminal
 * with the parsed ResponsePaymentInfo. Port settings come from appSettings, falling back to
 * built-in defaults; Send opens the port on first use, and ClosePort or Dispose closes it.
 */
using System;
using System.Configuration;
using System.IO.Ports;

namespace Selvotia
{
    /// <summary>
    /// کلاسی که این پرداخت بر اساس استاندارد تپاد را پیاده سازی میکند
    /// </summary>
    public class SelvotiaPayment : IDisposable
    {
        /// <summary>
        /// Holds the bytes of an unfinished reply between DataReceived events, with null meaning no
        /// reply is in progress. Send clears it, and the handler fills or clears it.
        /// </summary>
        byte[] _reciveBuffer;

        public delegate void ReciveDataFromTerminal(ResponsePaymentInfo responsePaymentInfo);
        /// <summary>
        /// Subscribers are called from the DataReceived handler, which SerialPort raises on a
        /// secondary thread, not on the caller's thread.
        /// </summary>
        public event ReciveDataFromTerminal OnReciveDataFromTerminal;

        SerialPort comPort;

        /// <summary>
        /// مقداراندهی اولیه سریال پورت
        /// </summary>
        public SelvotiaPayment()
        {
            var portName = "Com1";
            var boudRate = 2400;
            var parity = Parity.None;
            var dataBits = 8;
            var stopBits = StopBits.One;
            var timeOut = 60;

            // Each setting that is present overrides its default. With none set, the port is Com1
            // at 2400 baud, 8 data bits, no parity and one stop bit.
            if (ConfigurationSettings.AppSettings != null)
            {
                if (ConfigurationSettings.AppSettings["PortName"] != null)
                {
                    portName = ConfigurationManager.AppSettings["PortName"];
                }
                if (ConfigurationSettings.AppSettings["BoudRate"] != null)
                {
                    // Convert.ToInt32 throws on non-numeric text, so a malformed setting makes the
                    // constructor throw.
                    boudRate = Convert.ToInt32(ConfigurationManager.AppSettings["BoudRate"]);
                }
                if (ConfigurationSettings.AppSettings["Parity"] != null)
                {
                    parity = ParityEnumParse(ConfigurationManager.AppSettings["Parity"]);
                }
                if (ConfigurationSettings.AppSettings["DataSize"] != null)
                {
                    dataBits = Convert.ToInt32(ConfigurationManager.AppSettings["DataSize"]);
                }
                if (ConfigurationSettings.AppSettings["StopBits"] != null)
                {
                    stopBits = StopBitsEnumParse(ConfigurationSettings.AppSettings["StopBits"]);
                }
                if (ConfigurationSettings.AppSettings["TimeOut"] != null)
                {
                    timeOut = Convert.ToInt32(ConfigurationManager.AppSettings["TimeOut"]);
                }
            }

            comPort = new SerialPort(portName, boudRate, parity, dataBits, stopBits);
            // TimeOut is in seconds, so the default 60 becomes a ReadTimeout of 60000 ms.
            comPort.ReadTimeout = timeOut * 1000;
            comPort.DataReceived += OnDataReceived;
        }

        /// <summary>
        /// ارسال اطعلات برای دستگاه پوز جهت پرداخت
        /// </summary>
        /// <param name="requestPaymentInfo">اطلاعاتی که جهت پرداخت به دستگاه منتقل می شوند</param>
        /// <returns>نتیجه ی ارسال اطلاعات به سمت دستگاه پوز</returns>
        public SendingResult Pay(RequestPaymentInfo requestPaymentInfo)
        {
            // A rejected request returns its error without touching the port.
            var validationResult = Validator.CheckRequestInfo(requestPaymentInfo);
            if (validationResult != SendingResult.Successful)
            {
                return validationResult;
            }
            return Send(requestPaymentInfo);
        }

        /// <summary>
        /// بستن پیغای ارتباطی با ترمینال
        /// </summary>
        public void ClosePort()
        {
            comPort.Close();
        }

        SendingResult Send(RequestPaymentInfo requestPaymentInfo)
        {
            var bytes = requestPaymentInfo.GetBytes();
            // Clearing the buffer before the request goes out makes the reply to it start from
            // nothing, however soon it comes.
            _reciveBuffer = null;
            // Any exception from opening or writing, such as a missing or busy port, is reported
            // as ConnectionError instead of being thrown.
            try
            {
                if (!comPort.IsOpen)
                {
                    comPort.Open();
                }
                comPort.Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                return SendingResult.ConnectionError;
            }
            // Successful only means the bytes were written; the payment outcome comes later
            // through OnReciveDataFromTerminal.
            return SendingResult.Successful;
        }
        void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Events can still arrive after ClosePort, and reading a closed port would throw.
            if (!comPort.IsOpen) return;

            var bytesToRead = comPort.BytesToRead;
            // A first chunk shorter than MinRecivedPacketSize (10) is left unread in the port, so
            // a later event reads it together with the newer bytes. Once a reply is in progress,
            // any size is accepted.
            if (_reciveBuffer == null && bytesToRead < Constants.MinRecivedPacketSize)
            {
                return;
            }
            var inData = new byte[bytesToRead];
            comPort.Read(inData, 0, bytesToRead);


            byte[] allPackage;
            if (_reciveBuffer == null)
            {
                allPackage = new byte[bytesToRead];
                inData.CopyTo(allPackage, 0);
            }
            else
            {
                allPackage = new byte[bytesToRead + _reciveBuffer.Length];
                _reciveBuffer.CopyTo(allPackage, 0);
                inData.CopyTo(allPackage, _reciveBuffer.Length);
            }

            var count = allPackage.Length;
            // A reply is complete only when its last three bytes are the finish byte; otherwise
            // everything so far is kept for the next event. Example: chunks of 12 and then 8
            // bytes, the second ending 40 40 40, are parsed as one 20-byte packet.
            if (allPackage[count - 1] == Constants.PacketFinishChar && allPackage[count - 2] == Constants.PacketFinishChar && allPackage[count - 3] == Constants.PacketFinishChar)
            {
                // The buffer is cleared before parsing, so an exception from ResponsePaymentInfo
                // leaves no old bytes behind for the next reply.
                _reciveBuffer = null;
                var reciverInfo = new ResponsePaymentInfo(allPackage);
                // Copying the delegate to a local keeps a subscriber that removes itself between
                // the null check and the call from causing a null call.
                var handler = OnReciveDataFromTerminal;
                if (handler != null)
                {
                    handler(reciverInfo);
                }
            }
            else
            {
                _reciveBuffer = new byte[count];
                allPackage.CopyTo(_reciveBuffer, 0);
            }
        }

        /// <summary>
        /// Enum.TryParse accepts names or numbers and is case-sensitive. Unrecognised text leaves
        /// the value at 0, which is Parity.None.
        /// </summary>
        Parity ParityEnumParse(string parity)
        {
            Parity value;
            Enum.TryParse(parity, out value);
            return value;
        }
        /// <summary>
        /// Unrecognised text leaves the value at 0, which is StopBits.None.
        /// </summary>
        StopBits StopBitsEnumParse(string stopBits)
        {
            StopBits value;
            Enum.TryParse(stopBits, out value);
            return value;
        }

        public void Dispose()
        {
            comPort.Close();
            comPort.Dispose();
        }
    }
}
