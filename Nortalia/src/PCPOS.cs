/*
 * Runs purchase exchanges with a device on a serial port: each PCPOS opens the port in its
 * constructor at 9600 baud, 8 data bits and no parity, and keeps it open until Dispose.
 * SendPurchaseCommand first runs the GetVersion probe, then wraps a fixed command prefix and a
 * 12-digit amount between the bytes 16, 2 and 3, 16 and writes it. ReadResponse unwraps the reply
 * and checks its declared length, and ParseResponse splits the payload into numbered fields held
 * in instance fields. The caller then copies those fields into a TransactionResult and maps the
 * action code to a CommandResult. After a reply is handled, a one-byte status frame is written
 * back to the device. Because reply values live in shared instance fields, calls on one instance
 * must not overlap.
 */
using System;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace Nortalia
{
    /// <summary>
    /// The constructor opens the port by the member's name, not its number, so COM3 opens the port
    /// named "COM3".
    /// </summary>
    [ComVisible(true)]
    public enum COMPort
    {
        COM1 = 0,
        COM2 = 1,
        COM3 = 2,
        COM4 = 3,
        COM5 = 4,
        COM6 = 5,
        COM7 = 6,
        COM8 = 7,
        COM9 = 8,
        COM10 = 9
    }
    /// <summary>
    /// SendPurchaseCommand sets Market when the parsed action code is above 99 and Bank for every
    /// other code that reaches that step.
    /// </summary>
    [ComVisible(true)]
    public enum transType
    {
        Bank,
        Market
    }
    /// <summary>
    /// Ok and NOK both mean a reply was parsed, with action code zero or non-zero; the other values
    /// come from port or parse failures or from device codes -100 to -105.
    /// </summary>
    [ComVisible(true)]
    public enum CommandResult
    {
        Ok,
        NOK,
        UnknownError,
        SerialPortError,
        ModemError,
        EthernetError,
        CanceledByUser,
        CardError,
        SettingsError
    }
    [ComVisible(true)]
    public class PCPOS : IDisposable
    {
        private COMPort port;
        private int timeout;

        /// <summary>
        /// Filled by ParseResponse from fields 4 and 2; unlike the reply fields below, they are not
        /// reset at the start of each parse, so they keep values from an earlier reply.
        /// </summary>
        private string amount;
        private string score;
        private string pan;

        /// <summary>
        /// The serial port is opened once in the constructor, so setting this only changes the
        /// stored value and does not reopen anything.
        /// </summary>
        public COMPort Port
        {
            get { return port; }
            set { port = value; }
        }
        /// <summary>
        /// Seconds, kept in the range 1 to 60 by the constructors and turned into milliseconds for
        /// ReadTimeout.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
        }

        private SerialPort serialPort = null;
        /// <summary>
        /// Text of the last parsed reply; ParseResponse resets these at each call, and errCode
        /// starts at "-1", so a reply with neither field 39 nor 719 yields action code -1, which
        /// ends as NOK.
        /// </summary>
        private string msgNum = "";
        private string refNum = "";
        private string dateTime = "";
        private string errCode = "-1";
        private string version = "";

        public PCPOS(COMPort comPort)
        {
            port = comPort;
            // 60 seconds becomes a 60000 ms read timeout, long enough to wait for the device to
            // finish a purchase.
            timeout = 60;

            try
            {
                serialPort = new SerialPort(port.ToString());
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.ReadTimeout = timeout * 1000;
                serialPort.WriteTimeout = 2000;
                serialPort.Parity = Parity.None;
                serialPort.Open();
            }
            catch
            {
                // Any failure while creating, configuring or opening the port reaches the caller
                // as one Exception with this fixed message.
                throw (new Exception("Error in openning the port"));
            }
        }

        public PCPOS(COMPort comPort, int TimeOut)
        {
            port = comPort;
            timeout = 60;
            // Values outside 1 to 60 keep the default: 0 or 90 give 60, while 30 gives 30.
            if (!(TimeOut <= 0 || TimeOut > 60))
                timeout = TimeOut;

            try
            {
                serialPort = new SerialPort(port.ToString());
                serialPort.BaudRate = 9600;
                serialPort.DataBits = 8;
                serialPort.ReadTimeout = timeout * 1000;
                serialPort.WriteTimeout = 2000;
                serialPort.Parity = Parity.None;
                serialPort.Open();
            }
            catch
            {
                throw (new Exception("Error in openning the port"));
            }
        }

        /// <summary>Closes the port, so that another instance can open it.</summary>
        public void Dispose()
        {
            // serialPort cannot be null here, because a constructor that fails to open the port
            // throws instead of returning an instance.
            serialPort.Close();
        }

        /// <summary>
        /// Returns SerialPortError before anything is sent if the version probe does not return Ok;
        /// otherwise the outcome comes from the reply's action code, with device error codes turned
        /// into specific CommandResult values.
        /// </summary>
        [ComVisible(true)]
        public CommandResult SendPurchaseCommand(long amount, out TransactionResult transResult)
        {
            transResult = new TransactionResult();

            try
            {
                TransactionResult versionResult;
                if (GetVersion(out versionResult) != CommandResult.Ok)
                    throw new Exception();
            }
            catch { return CommandResult.SerialPortError; }

            try
            {
                // Leaves 100 ms between the probe's status frame and the purchase frame.
                Thread.Sleep(100);
                // The amount is padded with zeros to 12 digits, so 15000 becomes "000000015000"
                // after the fixed prefix.
                string cmdStr = "0042000200031000060000000004100012" + 
                            amount.ToString().PadLeft(12, '0').Substring(0, 12);
                byte[] cmdBytes = System.Text.Encoding.ASCII.GetBytes(cmdStr);
                // Four extra bytes hold the two leading frame bytes (16, 2) and the two trailing
                // ones (3, 16) that ReadResponse also expects around a reply.
                byte[] data = new byte[cmdBytes.Length + 4];
                data[0] = 16;
                data[1] = 2;
                data[data.Length - 2] = 3;
                data[data.Length - 1] = 16;
                System.Array.Copy(cmdBytes, 0, data, 2, cmdBytes.Length);

                byte[] buffer = new byte[1024];
                //clean buffer for read
                if (serialPort.BytesToRead > 0)
                {
                    // Removes up to 1024 bytes still waiting, so that leftover bytes are not read
                    // as the start of this reply.
                    serialPort.Read(buffer, 0, 1024);
                }
                //send command
                serialPort.Write(data, 0, data.Length);
                // The purchase read waits the full timeout, not the 2 s that GetVersion uses for
                // its probe.
                serialPort.ReadTimeout = timeout * 1000;
                //read result
                byte[] responseData = ReadResponse(serialPort);

                if (responseData == null)
                { 
                    //serial port error
                    SendSuccessORError(serialPort, false);
                    return CommandResult.SerialPortError;
                }
                if (!ParseResponse(responseData))
                {
                    //response message error
                    SendSuccessORError(serialPort, false);
                    return CommandResult.UnknownError;
                }

                try
                {
                    // errCode is "-1" unless the reply carried field 39 or 719; text that is not
                    // an integer counts as an unreadable reply.
                    transResult.P39_ActionCode = int.Parse(errCode);
                }
                catch
                {
                    SendSuccessORError(serialPort, false);
                    return CommandResult.UnknownError;
                }

                try
                {
                    // The text is read as two digits each for year (added to 2000), month, day,
                    // hour, minute and second; a short or invalid value throws into the empty
                    // catch, which also skips the trace and reference numbers below.
                    if (dateTime != "")
                    {
                        //trxn success or failed 
                        int year = int.Parse(dateTime.Substring(0, 2)) + 2000;
                        int month = int.Parse(dateTime.Substring(2, 2));
                        int day = int.Parse(dateTime.Substring(4, 2));
                        int hour = int.Parse(dateTime.Substring(6, 2));
                        int minute = int.Parse(dateTime.Substring(8, 2));
                        int second = int.Parse(dateTime.Substring(10, 2));
                        transResult.P12_LocalTransactionDateAndTime = new DateTime(year, month, day, hour, minute, second);
                    }
                    if (msgNum != "")
                    {
                        transResult.P11_SystemTraceAuditNumber = msgNum;
                    }
                    if (refNum != "")
                    {
                        transResult.P37_RetrievalReferenceNumber = refNum;

                    }
                }
                catch
                {
                }

                // The device gets a success status whenever the reply parsed, even if the action
                // code later turns the result into NOK or a device error.
                SendSuccessORError(serialPort, true);
            }
            catch
            {
                // Any exception in the exchange, such as a failed write, is reported as
                // SerialPortError after a failure status is sent.
                SendSuccessORError(serialPort, false);
                //serial port error
                return CommandResult.SerialPortError;
            }

            // Codes -100 to -105 are device-side failures: the code, time and type are cleared,
            // but P11 and P37 keep any values already copied.
            switch (transResult.P39_ActionCode)
            {
                case -105:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.SettingsError;
                case -104:
                    //moshkel dar kart khan
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.CardError;
                case -103:
                    //kansel shod
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.CanceledByUser;
                case -102:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.EthernetError;
                case -101:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.ModemError;
                case -100:
                    //error darune dastgah
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.UnknownError;
            }

            // Codes above 99 are market codes and lose 100, except 300, which stays: 150 becomes
            // 50 Market and 300 stays 300 Market.
            if (transResult.P39_ActionCode > 99 && transResult.P39_ActionCode != null)
            {
                if (transResult.P39_ActionCode != 300)
                    transResult.P39_ActionCode -= 100;
                transResult.Type = transType.Market;
            }
            else
            {
                // In the bank branch -300 is turned into 300, and other codes stay as they are, so
                // 5 stays 5 Bank and returns NOK.
                if (transResult.P39_ActionCode == -300)
                    transResult.P39_ActionCode = 300;
                transResult.Type = transType.Bank;
            }
            if (transResult.P39_ActionCode != 0)
                return CommandResult.NOK;

            return CommandResult.Ok;
        }
        /// <summary>
        /// Uses the same send, read, parse and status steps as the purchase with a probe command; a
        /// reply containing field 719 sets errCode to "0" and so returns Ok.
        /// </summary>
        private CommandResult GetVersion(out TransactionResult transResult)
        {
            transResult = new TransactionResult();

            try
            {
                string cmdStr = "00180001070000000" + 4 + "PING";
                byte[] cmdBytes = System.Text.Encoding.ASCII.GetBytes(cmdStr);
                byte[] data = new byte[cmdBytes.Length + 4];
                data[0] = 16;
                data[1] = 2;
                data[data.Length - 2] = 3;
                data[data.Length - 1] = 16;
                System.Array.Copy(cmdBytes, 0, data, 2, cmdBytes.Length);

                byte[] buffer = new byte[1024];
                //clean buffer for read
                if (serialPort.BytesToRead > 0)
                {
                    serialPort.Read(buffer, 0, 1024);
                }
                //send command
                serialPort.Write(data, 0, data.Length);
                // The probe waits at most 2 s, so an absent or silent device fails fast before a
                // purchase starts.
                serialPort.ReadTimeout = 2000;
                //read result
                byte[] responseData = ReadResponse(serialPort);
                // ReadResponse catches its own exceptions, so this line runs after every read and
                // restores the purchase timeout.
                serialPort.ReadTimeout = timeout * 1000;

                if (responseData == null)
                { 
                    //serial port error
                    SendSuccessORError(serialPort, false);
                    return CommandResult.SerialPortError;
                }
                if (!ParseResponse(responseData))
                {
                    //response message error
                    SendSuccessORError(serialPort, false);
                    return CommandResult.UnknownError;
                }

                try
                {
                    transResult.P39_ActionCode = int.Parse(errCode);
                }
                catch
                {
                    SendSuccessORError(serialPort, false);
                    return CommandResult.UnknownError;
                }

                try
                {
                    if (dateTime != "")
                    {
                        //trxn success or failed 
                        int year = int.Parse(dateTime.Substring(0, 2)) + 2000;
                        int month = int.Parse(dateTime.Substring(2, 2));
                        int day = int.Parse(dateTime.Substring(4, 2));
                        int hour = int.Parse(dateTime.Substring(6, 2));
                        int minute = int.Parse(dateTime.Substring(8, 2));
                        int second = int.Parse(dateTime.Substring(10, 2));
                        transResult.P12_LocalTransactionDateAndTime = new DateTime(year, month, day, hour, minute, second);
                    }
                    if (msgNum != "")
                    {
                        transResult.P11_SystemTraceAuditNumber = msgNum;
                    }
                    if (refNum != "")
                    {
                        transResult.P37_RetrievalReferenceNumber = refNum;

                    }
                }
                catch
                {
                }

                SendSuccessORError(serialPort, true);
            }
            catch
            {
                SendSuccessORError(serialPort, false);
                //serial port error
                return CommandResult.SerialPortError;
            }

            // The same mapping as in SendPurchaseCommand; SendPurchaseCommand only checks whether
            // the probe's result is Ok.
            switch (transResult.P39_ActionCode)
            {
                case -105:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.SettingsError;
                case -104:
                    //moshkel dar kart khan
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.CardError;
                case -103:
                    //kansel shod
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.CanceledByUser;
                case -102:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.EthernetError;
                case -101:
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.ModemError;
                case -100:
                    //error darune dastgah
                    transResult.P39_ActionCode = null;
                    transResult.P12_LocalTransactionDateAndTime = null;
                    transResult.Type = null;
                    return CommandResult.UnknownError;
            }

            if (transResult.P39_ActionCode > 99 && transResult.P39_ActionCode != null)
            {
                if (transResult.P39_ActionCode != 300)
                    transResult.P39_ActionCode -= 100;
                transResult.Type = transType.Market;
            }
            else
            {
                if (transResult.P39_ActionCode == -300)
                    transResult.P39_ActionCode = 300;
                transResult.Type = transType.Bank;
            }
            if (transResult.P39_ActionCode != 0)
                return CommandResult.NOK;

            return CommandResult.Ok;
        }

        #region PACKET_COMMUNICATION
        /// <summary>
        /// Frames a single status byte, 49 ('1') for success or 48 ('0') for failure, between 16, 2
        /// and 3, 16; a failed write is ignored so it cannot change the result the caller returns.
        /// </summary>
        private void SendSuccessORError(SerialPort serialPort, bool success)
        {
            byte[] sendResult = new byte[5];
            sendResult[0] = 16;
            sendResult[1] = 2;
            sendResult[2] = (success) ? (byte)(49) : (byte)(48);
            sendResult[3] = 3;
            sendResult[4] = 16;
            try
            {
                serialPort.Write(sendResult, 0, 5);
            }
            catch { }
        }
        /// <summary>
        /// Returns the bytes between the frame markers, including the four-digit length prefix, or
        /// null when a marker is wrong, a length digit is not a digit, the length is too large, or
        /// a read times out or fails.
        /// </summary>
        private byte[] ReadResponse(SerialPort serialPort)
        {
            try
            {
                byte readByte;

                readByte = (byte)serialPort.ReadByte();
                if (readByte != 0x10) return null;
                readByte = (byte)serialPort.ReadByte();
                if (readByte != 0x02) return null;

                byte[] buffer = new byte[2100];
                // 2000 is only a placeholder that keeps the loop running until the fourth digit
                // sets the real length; with "0012" the loop reads 16 bytes in all.
                int length = 2000;
                int i = 0;
                int leng = 0;
                while (i < length + 4)
                {
                    buffer[i] = (byte)serialPort.ReadByte();
                    if (i < 4)
                    {
                        // The first four payload bytes must be ASCII digits, read in decimal with
                        // the most significant digit first.
                        if (!Char.IsDigit((char)buffer[i])) return null;
                        leng = leng * 10 + (buffer[i] - 48);
                        if (i == 3)
                        {
                            length = leng;
                            // The buffer holds 2100 bytes, so declared lengths above 2096 are
                            // rejected, although four digits allow up to 9999.
                            if (length + 4 > buffer.Length) return null;
                        }
                    }
                    i++;
                }
                // A reply must end with 3 then 16, so a declared length that is too short or too
                // long shows up here as a wrong marker.
                readByte = (byte)serialPort.ReadByte();
                if (readByte != 0x03) return null;
                readByte = (byte)serialPort.ReadByte();
                if (readByte != 0x10) return null;

                // i equals the length plus 4, so the copy holds the prefix and the payload without
                // any unused buffer space.
                byte[] readBytes = new byte[i];
                Array.Copy(buffer, 0, readBytes, 0, i);
                return readBytes;
            }
            catch { return null; }
        }
        /// <summary>
        /// Reads four ASCII digits starting at index as a number from 0 to 9999, or returns -1 if
        /// any of them is not a digit; callers check bounds first, since an index past the end
        /// throws.
        /// </summary>
        private int ReadInt(byte[] data, int index)
        {
            int value = 0;
            int count = 0;
            while (count < 4)
            {
                if (!Char.IsDigit((char)data[count + index])) return -1;
                value = value * 10 + (data[index + count] - 48);
                count++;
            }
            return value;
        }
        /// <summary>
        /// The payload after the length prefix is a four-digit field count, then for each field a
        /// four-digit id, a four-digit value length and the value; parsing fails on bad digits,
        /// overruns or leftover bytes, and ids it does not handle are skipped.
        /// </summary>
        private bool ParseResponse(byte[] responseData)
        {
            // The values of an earlier reply are cleared, so a field missing from this one is
            // left empty and a missing response code stays "-1".
            msgNum = "";
            refNum = "";
            dateTime = "";
            errCode = "-1";
            // Index 4 skips the length prefix that ReadResponse keeps at the start of the array.
            int index = 4;
            if (index + 4 > responseData.Length) return false;

            int count = ReadInt(responseData, index);
            if (count == -1) return false;
            index += 4;

            for (int i = 0; i < count; i++)
            {
                int Id;
                // Checks that the eight bytes for id and length exist before ReadInt reads them.
                if (index + 8 > responseData.Length) return false;
                Id = ReadInt(responseData, index);
                if (Id == -1) return false;
                index += 4;
                int length = ReadInt(responseData, index);
                if (length == -1) return false;
                index += 4;
                // For example, a field "0039" "0002" "00" is accepted only if at least two bytes
                // remain after its header.
                if (length > responseData.Length - index) return false;
                string value = System.Text.Encoding.ASCII.GetString(responseData, index, length);
                index += length;

                // Values are stored in instance fields, cleared at the start of each reply.
                switch (Id)
                {
                    case 2:
                        //Panken3
                        pan = value;
                        break;
                    case 3:
                        //TERMINAL TYPE
                        break;
                    case 4:
                        // AMOUNTS
                        string[] temp1 = value.Split('$');
                        // An amounts value without a '$' fails the whole reply, not just this
                        // field.
                        if (temp1.Length < 2) return false;
                        amount = temp1[0];
                        score = temp1[1];
                        break;
                    case 11:
                        //MESSAGE NUMBER
                        msgNum = value;
                        break;
                    case 12:
                        //Local time transaction
                        dateTime = value;
                        break;
                    case 37:
                        //REFERENCE NUMBER
                        refNum = value;
                        break;
                    case 38:
                        //CONFIRMATION NUMBER
                        break;
                    case 39:
                        //RESPONSE CODE
                        errCode = value;
                        break;
                    case 719:
                        //version
                        version = value;
                        // A version reply carries no response code, so it is treated as code 0; a
                        // field 39 that comes later in the same reply replaces this.
                        errCode = "0";
                        break;
                }
            }
            // Every byte must belong to a counted field, so a count smaller than the fields
            // actually sent makes the reply invalid.
            if (index != responseData.Length)
                return false;
            return true;
        }
        #endregion
    }
}
