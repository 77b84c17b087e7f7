/*
 * Drives a point-of-sale terminal over a serial port. Each request method opens the port, builds a
 * fixed-width text message, frames it with a header, a three-digit length, a footer and an XOR
 * check byte, writes it and starts a timeout timer. Replies arrive through the port's DataReceived
 * event and collect in a shared buffer until a header and footer mark a whole frame; the frame is
 * then checked, parsed field by field into a PCPOSEventArg, raised through Data_Received, and the
 * port is closed. If the timer fires first, a "99" result is raised instead, and an interlocked
 * flag lets only one of the two paths report each request. The *Synch variants spin until either
 * path sets its flag, then copy the shared result and return its PosRes as an integer.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;


namespace ZALBENOR
{
    /// <summary>
    /// Holds one serial port and the state of one request at a time. A new request resets the
    /// receive buffer, the report flag and the Curr_* fields, so requests on the same instance must
    /// not overlap.
    /// </summary>
    public class ZALBENOR
    {
        /// <summary>
        /// Created once and reused for every request. OpenPort closes and reopens it with new
        /// settings, and the reply and timeout paths close it when a request finishes.
        /// </summary>
        SerialPort comport = new SerialPort();
        /// <summary>
        /// Static, so every instance shares whichever timer was created most recently. Each request
        /// method assigns a new timer here, and port_DataReceived stops that latest one.
        /// </summary>
        private static System.Timers.Timer aTimer ;
        /// <summary>
        /// Raised once per request, either with the parsed reply or with a "98"/"99" error result.
        /// It runs on the serial or timer thread, not on the caller's thread.
        /// </summary>
        public event EventHandler<PCPOSEventArg> Data_Received;
        /// <summary>
        /// Collects reply bytes across several DataReceived events. Bytes beyond its 255 slots are
        /// dropped, so GlobalBuffLen never exceeds 255.
        /// </summary>
        private byte[] GlobalBuff = new byte[255];
        /// <summary>
        /// Count of valid bytes in GlobalBuff. SendMsgtoPos resets it to 0 before each request.
        /// </summary>
        private int GlobalBuffLen = 0;
        /// <summary>
        /// Set by port_DataReceived after the port is closed. The *Synch methods poll it together
        /// with Synch_Timeout_Flag.
        /// </summary>
        private bool Synch_DataRcv_Flag = false;
        /// <summary>
        /// Set by OnTimedEvent when no reply arrived in time. It is the second exit condition for
        /// the *Synch busy-wait.
        /// </summary>
        private bool Synch_Timeout_Flag = false;
        // 1 once the reply or the timeout has taken the current request, so only one reports it.
        private int Reported_Flag = 0;
        /// <summary>
        /// The result handed to the *Synch methods. It is replaced with a fresh object before the
        /// matching flag is set, and the waiting method copies it field by field.
        /// </summary>
        PCPOSEventArg SynchSendTransResult = new PCPOSEventArg();

        /// <summary>
        /// The request's values, stored by every request method after the send attempt. Both error
        /// paths echo them into "98" and "99" results so the caller can tell which request failed.
        /// </summary>
        string Curr_TerminalNo;
        string Curr_MerchantNo;
        string Curr_BillNo;
        string Curr_Amount;

        /// <summary>
        /// Result record for every request. On a good reply it carries the parsed fields; on a bad
        /// frame or timeout it carries zero-filled placeholders. In those error results TransCode
        /// is never assigned, so it stays null.
        /// </summary>
        public class PCPOSEventArg : EventArgs
        {
            private string transcode;
            private string posres;
            private string switchres;
            private string terminalno;
            private string merchantno;
            private string billno;
            private string switchdate;
            private string switchtime;
            private string traceno;
            private string refno;
            private string cardno;
            private string amount;

            public string TransCode
            {
                get { return transcode; }
                set { transcode = value;}
            }

            public string PosRes
            {
                get { return posres; }
                set { posres = value;}
            }

            public string SwitchRes
            {
                get { return switchres; }
                set { switchres = value; }
            }

            public string TerminalNo
            {
                get { return terminalno; }
                set { terminalno = value; }
            }

            public string MerchantNo
            {
                get { return merchantno; }
                set { merchantno = value; }
            }

            public string BillNo
            {
                get { return billno; }
                set { billno = value; }
            }

            public string SwitchDate
            {
                get { return switchdate; }
                set { switchdate = value; }
            }

            public string SwitchTime
            {
                get { return switchtime; }
                set { switchtime = value; }
            }

            public string TraceNo
            {
                get { return traceno; }
                set { traceno = value; }
            }

            public string RefNo
            {
                get { return refno; }
                set { refno = value; }
            }
            public string CardNo
            {
                get { return cardno; }
                set { cardno = value; }
            }

            public string Amount
            {
                get { return amount; }
                set { amount = value; }
            }

        }

        #region   Calculate LRC
        /// <summary>
        /// Returns the check byte: XOR of every character's code, then XOR with the footer byte.
        /// For "062", 0x30 ^ 0x36 ^ 0x32 = 0x34, and that value is then XORed with
        /// SERIALPOS_SNDRCV_FOOTER. SendMsgtoPos and port_DataReceived both pass the length digits
        /// followed by the data, so the header is never included.
        /// </summary>
        private char calculate_lrc(string str)
        {
            int cal = 0;
            for (int i = 0; i <= str.Length - 1; i++)
            {
                cal = cal ^ str[i];
            }
            cal = cal ^ PCPOSConsts.SERIALPOS_SNDRCV_FOOTER;
            return Convert.ToChar(cal); 
        }
        #endregion

        #region   Byte Array to Hex String
        /// <summary>
        /// Renders each byte as two upper-case hex digits and a space, so {0x0A, 0xFF} becomes "0A
        /// FF ".
        /// </summary>
        string ByteArrayToHexString(Byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);

            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));

            return sb.ToString().ToUpper();
        }
        #endregion

        #region   Byte Array to Decimal String
        /// <summary>
        /// Renders each byte in decimal, zero-padded to two digits and followed by a space up to
        /// three characters. Values of 100 or more fill all three characters, so {200, 5} gives
        /// "20005 ". logrcvbuff stores this form.
        /// </summary>
        string ByteArrayToDecimalString(Byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);

            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 10).PadLeft(2, '0').PadRight(3, ' '));

            return sb.ToString().ToUpper();
        }
        #endregion

        #region   Check String is Numeric?
        /// <summary>
        /// Scans left to right and returns true at the first character Char.IsNumber accepts. So
        /// "A1" gives true, "AB" gives false, and an empty string gives false because the loop
        /// never runs.
        /// </summary>
        public bool is_Numeric(string str_val)
        {
            bool result_val = false;
            char[] all_char_array = str_val.ToCharArray();

            for (int i = 0; i <= (all_char_array.Length - 1); i++)
            {
                if (Char.IsNumber(all_char_array[i]) == true)
                {
                    result_val = true;
                    break;
                }
            }
            return result_val;
        }
        #endregion

        #region   Check Received Frame Fields Fit Buffer
        /// <summary>
        /// Checks that data_buffer is long enough for every Substring that port_DataReceived takes,
        /// so parsing cannot throw. It first requires the fixed prefix (trans code, terminal,
        /// merchant, fishseq) plus the bill-length digits. It then parses those digits as the bill
        /// number's width and requires the remaining fixed fields after the bill number.
        /// Non-numeric or negative widths return false, and the caller answers with a "98" result.
        /// </summary>
        private bool FrameFieldsFit(string data_buffer)
        {
            int fixedLen = PCPOSConsts.PCPOS_TRANSCODE_LEN + PCPOSConsts.PCPOS_TERMINAL_LEN +
                           PCPOSConsts.PCPOS_MERCHANT_LEN + PCPOSConsts.PCPOS_FISHSEQ_LEN;
            int billNoLen;

            if (data_buffer.Length < fixedLen + PCPOSConsts.PCPOS_BILLLEN_LEN ||
                !int.TryParse(data_buffer.Substring(fixedLen, PCPOSConsts.PCPOS_BILLLEN_LEN), out billNoLen) ||
                billNoLen < 0)
                return false;

            return data_buffer.Length >= fixedLen + PCPOSConsts.PCPOS_BILLLEN_LEN + billNoLen +
                   PCPOSConsts.PCPOS_POSRES_LEN + PCPOSConsts.PCPOS_SWITCHRES_LEN +
                   PCPOSConsts.PCPOS_DATE_LEN + PCPOSConsts.PCPOS_TIME_LEN +
                   PCPOSConsts.PCPOS_TRACENO_LEN + PCPOSConsts.PCPOS_REFNO_LEN +
                   PCPOSConsts.PCPOS_CARDNO_LEN + PCPOSConsts.PCPOS_MACNO_LEN;
        }
        #endregion

        #region   Log Receiving Buffer
        /// <summary>
        /// Appends one line per received frame to ZALBENOR.log in the current working directory and
        /// writes a header only when the file is new.
        /// </summary>
        void logrcvbuff(int buff_size, string rcv_buff)
        {
            // Any failure, such as a locked or read-only file, is swallowed, so logging can never
            // stop reply handling.
            try
            {

                String logPath = "ZALBENOR.log";


                if (!System.IO.File.Exists(logPath))
                {
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(logPath))
                    {
                        sw.WriteLine("ZALBENOR LOG");
                        sw.WriteLine("--------------");
                    }
                }

                using (System.IO.StreamWriter sw = System.IO.File.AppendText(logPath))
                {
                    // The date part follows the current culture's short date format. Hours,
                    // minutes and seconds are each zero-padded to two digits, for example 9:05:03
                    // becomes "09:05:03".
                    string timee = DateTime.Now.ToShortDateString() + " " +
                     DateTime.Now.Hour.ToString().PadLeft(2,'0') + ":" +
                     DateTime.Now.Minute.ToString().PadLeft(2, '0') + ":" +
                     DateTime.Now.Second.ToString().PadLeft(2, '0');

                    sw.WriteLine(timee + " sizeof=" + buff_size.ToString() + " >> " + rcv_buff);
                }

            }
            catch
            {
            }

        }
        #endregion

        #region   Port Data Received Event Gateway
        /// <summary>
        /// Runs on the serial port's event thread each time bytes arrive, and may run several times
        /// per reply. Each call appends the new bytes to GlobalBuff. Only when the buffer starts
        /// with the header and its second-to-last byte is the footer is the frame treated as
        /// complete and processed; otherwise the method returns and waits for more bytes.
        /// </summary>
        void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            PCPOSEventArg PCPOSEventArgs = new PCPOSEventArg();

            // The event can still fire after the timeout path has closed the port; reading a
            // closed port would throw.
            if (comport.IsOpen == false)
                return;

            // GlobalBuff[0] is tested before this chunk is copied in. The timer is therefore
            // stopped only once an earlier chunk has already started a frame; the first chunk
            // leaves it running.
            if (aTimer != null && GlobalBuff[0] == PCPOSConsts.SERIALPOS_SNDRCV_HEADER)
                aTimer.Enabled = false;   // Clear Timeout Condition 


            // Reads exactly what is pending now. More bytes of the same frame may follow in later
            // events.
            byte[] CurrDataChunck = new byte[comport.BytesToRead];
            comport.Read(CurrDataChunck, 0, CurrDataChunck.Length);
            // Clamps the copy to the space left in GlobalBuff. Once the buffer holds 255 bytes,
            // further bytes are discarded.
            int copyLen = Math.Min(CurrDataChunck.Length, GlobalBuff.Length - GlobalBuffLen);
            System.Buffer.BlockCopy(CurrDataChunck, 0, GlobalBuff, GlobalBuffLen, copyLen);
            GlobalBuffLen = GlobalBuffLen + copyLen;


            // The footer must sit one byte before the end because the check byte follows it. The
            // GlobalBuffLen >= 2 test keeps the index from going negative.
            if (GlobalBuffLen >= 2 && GlobalBuff[0] == PCPOSConsts.SERIALPOS_SNDRCV_HEADER && GlobalBuff[GlobalBuffLen - 2] == PCPOSConsts.SERIALPOS_SNDRCV_FOOTER)
            {
                // Interlocked.Exchange marks the request as reported and returns the previous
                // value in one step. If OnTimedEvent got there first, this reply is dropped.
                if (Interlocked.Exchange(ref Reported_Flag, 1) == 1)
                    return;   // The timeout has already reported this request

                #region    Do Received Data-Readuing Processing

                // Gives the terminal half a second to send any trailing bytes, which are appended
                // by the read that follows.
                System.Threading.Thread.Sleep(500);

                // --- This Process Wait to Receive the Rest Message from POS Device
                CurrDataChunck = new byte[comport.BytesToRead];
                // Nothing more waiting is nothing to read: Mono's Read of zero bytes blocks until data comes.
                if (CurrDataChunck.Length > 0)
                    comport.Read(CurrDataChunck, 0, CurrDataChunck.Length);
                // Same clamp as above, applied to the trailing bytes.
                copyLen = Math.Min(CurrDataChunck.Length, GlobalBuff.Length - GlobalBuffLen);
                System.Buffer.BlockCopy(CurrDataChunck, 0, GlobalBuff, GlobalBuffLen, copyLen);
                GlobalBuffLen = GlobalBuffLen + copyLen;

                // This is the shared static timer; it is the one the latest request created.
                aTimer.Stop();
                aTimer.Enabled = false;  // Stop Timeout Elapsed

                // The copy holds only the valid bytes, so the log line does not include the unused
                // tail of GlobalBuff.
                byte[] tmp = new byte[GlobalBuffLen];
                System.Buffer.BlockCopy(GlobalBuff, 0, tmp, 0, tmp.Length);

                // Written before the frame is checked, so corrupt frames are logged as well.
                logrcvbuff(tmp.Length, ByteArrayToDecimalString(tmp));   // Log Received Buffer


                // --- Calculate Buffer Length
                string cal_frm_len = "";
                // Bytes 1 to 3 are the ASCII length digits that follow the header, for example
                // '0','6','2' gives "062".
                for (int i = 1; i <= 3; i++)
                {
                    cal_frm_len = cal_frm_len + Convert.ToChar(GlobalBuff[i]);
                }

                // --- Convert Buffer Length from Chr$
                int frmbuflen;
                // A non-numeric length becomes 0. That leaves data_buffer empty, so FrameFieldsFit
                // fails and the reply is reported as "98".
                if (!int.TryParse(cal_frm_len, out frmbuflen))
                    frmbuflen = 0;

                // --- Message Detail Gateway
                string data_buffer = "";
                // Copies characters from index START_LEN up to index frmbuflen - 1. The second
                // bound keeps a large length value from running past the 255-byte buffer; with
                // "062" the last index read is 61.
                for (int i = PCPOSConsts.START_LEN; i <= (frmbuflen - 1) && i < GlobalBuff.Length; i++)
                {
                    data_buffer = data_buffer + Convert.ToChar(GlobalBuff[i]);
                }


                // The check byte is the last byte received, the one right after the footer.
                byte rcvLRC = GlobalBuff[GlobalBuffLen - 1];

                // --- Calculate LRC
                char CalLRC = calculate_lrc(cal_frm_len + data_buffer);

                // --- Check Reveived LRC.
                if (Convert.ToByte(CalLRC) == rcvLRC && FrameFieldsFit(data_buffer))
                {
                    // --- Parsing Data Buffer
                    int start_pos = 0;     // Default Start Position

                    // Fields are cut in this fixed order, and start_pos advances by each field's
                    // width. Reordering any step would shift every later field.
                    PCPOSEventArgs.TransCode = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_TRANSCODE_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_TRANSCODE_LEN;

                    // The terminal number was left-padded with spaces on send, and Trim removes
                    // that padding.
                    PCPOSEventArgs.TerminalNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_TERMINAL_LEN).Trim();
                    start_pos = start_pos + PCPOSConsts.PCPOS_TERMINAL_LEN;

                    PCPOSEventArgs.MerchantNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_MERCHANT_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_MERCHANT_LEN;

                    // --- For Future - May remove later
                    string fishseq = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_FISHSEQ_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_FISHSEQ_LEN;

                    // These digits already parsed in FrameFieldsFit, so this conversion cannot
                    // fail here. They give the width of the variable-length bill number that
                    // follows.
                    int currBillNoLen = Convert.ToInt32(data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_BILLLEN_LEN));

                    start_pos = start_pos + PCPOSConsts.PCPOS_BILLLEN_LEN;

                    // After this field the remaining fields are fixed-width again, starting right
                    // after the bill number.
                    PCPOSEventArgs.BillNo = data_buffer.Substring(start_pos, currBillNoLen);
                    start_pos = start_pos + currBillNoLen;

                    PCPOSEventArgs.PosRes = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_POSRES_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_POSRES_LEN;

                    PCPOSEventArgs.SwitchRes = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_SWITCHRES_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_SWITCHRES_LEN;

                    PCPOSEventArgs.SwitchDate = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_DATE_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_DATE_LEN;

                    PCPOSEventArgs.SwitchTime = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_TIME_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_TIME_LEN;

                    PCPOSEventArgs.TraceNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_TRACENO_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_TRACENO_LEN;

                    PCPOSEventArgs.RefNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_REFNO_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_REFNO_LEN;

                    PCPOSEventArgs.CardNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_CARDNO_LEN);
                    start_pos = start_pos + PCPOSConsts.PCPOS_CARDNO_LEN;

                    // The last fixed-width field of the frame.
                    string currMacNo = data_buffer.Substring(start_pos, PCPOSConsts.PCPOS_MACNO_LEN);
                    // The amount is taken from the trailing MAC-width field, trimmed, and stripped
                    // of leading zeros, so "000012500" becomes "12500" and "000000000" becomes "0".
                    PCPOSEventArgs.Amount = currMacNo.Trim();

                    // A blank field falls back to the amount the caller sent. A non-blank one
                    // keeps at least one digit through PadLeft(1, '0').
                    if (PCPOSEventArgs.Amount == "")
                        PCPOSEventArgs.Amount = Curr_Amount;
                    else
                        PCPOSEventArgs.Amount = PCPOSEventArgs.Amount.TrimStart('0').PadLeft(1, '0');


                    // Create Event Arg for Synchorous Send Transaction Method
                    SynchSendTransResult = new PCPOSEventArg
                    {
                        TerminalNo = PCPOSEventArgs.TerminalNo,
                        MerchantNo = PCPOSEventArgs.MerchantNo,
                        BillNo = PCPOSEventArgs.BillNo,
                        Amount = PCPOSEventArgs.Amount,
                        SwitchDate = PCPOSEventArgs.SwitchDate,
                        SwitchTime = PCPOSEventArgs.SwitchTime,
                        PosRes = PCPOSEventArgs.PosRes,
                        SwitchRes = PCPOSEventArgs.SwitchRes,
                        TraceNo = PCPOSEventArgs.TraceNo,
                        RefNo = PCPOSEventArgs.RefNo,
                        CardNo = PCPOSEventArgs.CardNo,
                        TransCode = PCPOSEventArgs.TransCode
                    };

                }
                else
                {
                    // --- Wrong Received Buffer
                    // --- Fill EventArg with Error code


                    PCPOSEventArgs.PosRes = "98";
                    // "98" marks a frame whose check byte or field lengths did not match; the
                    // timeout path uses "99". Both set SwitchRes to "01" and zero-fill the switch
                    // fields at their usual widths.
                    PCPOSEventArgs.SwitchRes = "01";
                    PCPOSEventArgs.TerminalNo = Curr_TerminalNo;
                    PCPOSEventArgs.MerchantNo = Curr_MerchantNo;
                    PCPOSEventArgs.BillNo = Curr_BillNo;
                    PCPOSEventArgs.SwitchDate = "00000000";
                    PCPOSEventArgs.SwitchTime = "000000";
                    PCPOSEventArgs.TraceNo = "000000";
                    PCPOSEventArgs.RefNo = "000000000000";
                    PCPOSEventArgs.CardNo = "0000000000000000";
                    PCPOSEventArgs.Amount = Curr_Amount;


                    // Create Event Arg for Synchorous Send Transaction Method
                    SynchSendTransResult = new PCPOSEventArg
                    {
                        TerminalNo = PCPOSEventArgs.TerminalNo,
                        MerchantNo = PCPOSEventArgs.MerchantNo,
                        BillNo = PCPOSEventArgs.BillNo,
                        Amount = PCPOSEventArgs.Amount,
                        SwitchDate = PCPOSEventArgs.SwitchDate,
                        SwitchTime = PCPOSEventArgs.SwitchTime,
                        PosRes = PCPOSEventArgs.PosRes,
                        SwitchRes = PCPOSEventArgs.SwitchRes,
                        TraceNo = PCPOSEventArgs.TraceNo,
                        RefNo = PCPOSEventArgs.RefNo,
                        CardNo = PCPOSEventArgs.CardNo,
                        TransCode = PCPOSEventArgs.TransCode
                    };
                }


                #endregion



                // Pending bytes in both directions are dropped and the port is closed after every
                // reply. The next request reopens it through OpenPort.
                comport.DiscardInBuffer();
                comport.DiscardOutBuffer();
                comport.Close();

                // Setting this flag releases the busy-wait in the *Synch methods, only once the
                // port is closed. SynchSendTransResult has to be assigned before it.
                Synch_DataRcv_Flag = true;

                // Raised after the port is closed and the synchronous flag is set. A handler may
                // therefore start a new request immediately.
                if (Data_Received != null)
                    Data_Received(this,PCPOSEventArgs);

            }
        }
        #endregion

        #region   Communicate TimeOUT Routine in case no respond on time
        /// <summary>
        /// Runs on a thread-pool thread when the interval elapses without a completed reply. It
        /// builds a "99" result from the Curr_* fields, closes the port if it is still open, and
        /// reports through both the synchronous result and Data_Received.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // A System.Timers.Timer repeats by default, so it is disabled first so that it fires
            // only once for this request.
            aTimer.Enabled = false;
            if (Interlocked.Exchange(ref Reported_Flag, 1) == 1)
                return;   // A reply has already taken this request

            // --- Fill EventArg with Error code
            PCPOSEventArg PCPOSEventArgs = new PCPOSEventArg();
            // "99" marks a timeout, as opposed to "98" for a bad frame.
            PCPOSEventArgs.PosRes = "99";
            PCPOSEventArgs.SwitchRes = "01";
            PCPOSEventArgs.TerminalNo = Curr_TerminalNo;
            PCPOSEventArgs.MerchantNo = Curr_MerchantNo;
            PCPOSEventArgs.BillNo = Curr_BillNo;
            PCPOSEventArgs.SwitchDate = "00000000";
            PCPOSEventArgs.SwitchTime = "000000";
            PCPOSEventArgs.TraceNo = "000000";
            PCPOSEventArgs.RefNo = "000000000000";
            PCPOSEventArgs.CardNo = "0000000000000000";
            PCPOSEventArgs.Amount = Curr_Amount;


            // Create Event Arg for Synchorous Send Transaction Method
            SynchSendTransResult = new PCPOSEventArg
            {
                TerminalNo = PCPOSEventArgs.TerminalNo,
                MerchantNo = PCPOSEventArgs.MerchantNo,
                BillNo = PCPOSEventArgs.BillNo,
                Amount = PCPOSEventArgs.Amount,
                SwitchDate = PCPOSEventArgs.SwitchDate,
                SwitchTime = PCPOSEventArgs.SwitchTime,
                PosRes = PCPOSEventArgs.PosRes,
                SwitchRes = PCPOSEventArgs.SwitchRes,
                TraceNo = PCPOSEventArgs.TraceNo,
                RefNo = PCPOSEventArgs.RefNo,
                CardNo = PCPOSEventArgs.CardNo,
                TransCode = PCPOSEventArgs.TransCode
            };


            // The port may already be closed, for example when a length check in SendMsgtoPos
            // failed.
            if (comport.IsOpen == true)
            {
                // --- Close Serial Port if needed
                // --- Close Serial Port
                comport.DiscardInBuffer();
                comport.DiscardOutBuffer();
                comport.Close();
            }

            // Releases the busy-wait in the *Synch methods, which then copy SynchSendTransResult
            // assigned above.
            Synch_Timeout_Flag = true;

            // Event Handler
            if (Data_Received != null)
                Data_Received(this, PCPOSEventArgs);
        }
        #endregion

        #region   Open Serial Port (Alternate)
        // ---------- Open Serial Port 
        private int OpenPort2(string ComPortName)
        {

            // -81 is returned when the port was already open. In that case this method only closes
            // it and does not reopen it.
            int my_ret = -81;

            // The remaining codes: -82 for an empty name, -83 when access is denied, -84 for an
            // I/O error, and -85 for an invalid name or argument.
            if (ComPortName == "")
                return -82;

            //Set Serial port parameters
            if (comport.IsOpen == true)
            {
                comport.Close();
            }
            else
            {

                // Fixed settings: 9600 baud, 8 data bits, no parity, one stop bit.
                comport.BaudRate = 9600;
                comport.Parity = Parity.None;
                comport.DataBits = 8;
                comport.StopBits = StopBits.One;
                comport.PortName = ComPortName;

                //Enable Serial port
                try
                {
                    comport.Open();
                    my_ret = 0;
                }
                catch (System.UnauthorizedAccessException)
                {
                    my_ret = -83;
                }
                catch (System.IO.IOException)
                {
                    my_ret = -84;
                }
                catch (System.ArgumentException)
                {
                    my_ret = -85;
                }
            }
            //Show if port is enabled:
            return my_ret;
        }
        #endregion

        #region   Open Serial Port
        /// <summary>
        /// Returns 0 when the port is open with the fixed settings, -82 for an empty name, and -84
        /// for any exception. A port already open is reopened rather than rejected, so back-to-back
        /// requests work.
        /// </summary>
        private int OpenPort(string ComPortName)
        {
            int my_ret = -81;

            if (ComPortName == "")
                return -82;

            //Set Serial port parameters

            try
            {
                
                // A port left open by an earlier request is closed before the settings are
                // applied, since its name can't change while it is open, and reopened with them.
                if (comport.IsOpen == true)
                {
                    comport.Close();
                }

                // Fixed settings: 9600 baud, 8 data bits, no parity, one stop bit.
                comport.BaudRate = 9600;
                comport.Parity = Parity.None;
                comport.DataBits = 8;
                comport.StopBits = StopBits.One;
                comport.PortName = ComPortName;

                comport.Open();
                my_ret = 0;

            }
            catch
            {
                // Every failure collapses to -84, so the caller cannot tell a missing port from
                // one that is in use.
                my_ret = -84;
            }
            return my_ret;
        }
        #endregion

        #region   Send Message To POS Device
        /// <summary>
        /// Checks field lengths, builds STX + three-digit length + data + ETX + LRC, and writes it.
        /// Return codes: -3 to -8 are length checks in the order shown (the port opened for the
        /// request is closed again), -80 means the port is closed, -10 means an exception, and 0
        /// means sent.
        /// </summary>
        private int SendMsgtoPos(string TransCode, string TerminalNo, string MerchantNo, string BillNo, string Amount,
                                 string TransDate, string TransTime)
        {
            

            // Terminal number and bill number may be shorter than their widths, since they are
            // padded or length-prefixed. Merchant number, date and time must match their widths
            // exactly.
            if (TerminalNo.Length > PCPOSConsts.PCPOS_TERMINAL_LEN)
                { comport.Close(); return -3; }
            if (MerchantNo.Length != PCPOSConsts.PCPOS_MERCHANT_LEN)
                { comport.Close(); return -4; }
            if (BillNo.Length > PCPOSConsts.PCPOS_BILLNO_LEN)
                { comport.Close(); return -5; }
            if (Amount.Length > PCPOSConsts.PCPOS_AMOUNT_LEN)
                { comport.Close(); return -6; }
            if (TransDate.Length != PCPOSConsts.PCPOS_DATE_LEN)
                { comport.Close(); return -7; }
            if (TransTime.Length != PCPOSConsts.PCPOS_TIME_LEN)
                { comport.Close(); return -8; }

            try
            {
                string to_machine_data;
                int frm_length;

                // Resets the receive state before anything is written, so the reply to this
                // request never meets leftovers from a previous one.
                GlobalBuffLen = 0;
                // Re-arms the single-report guard shared by port_DataReceived and OnTimedEvent for
                // this request.
                Reported_Flag = 0;

                // Zeroing the first byte matters most: it keeps the header test in
                // port_DataReceived from seeing an old frame start.
                for (int i = 0; i < (GlobalBuff.Length - 1); i++)
                {
                    GlobalBuff[i] = 0;
                }


                // --- Check Port is Open
                // ReceivedBytesThreshold is left at its default of 1: Mono's SerialPort throws when it is set.
                if (comport.IsOpen == false)
                    return -80;

                // Field order and widths must match what port_DataReceived parses. Amount is
                // left-padded with '0' to PCPOS_AMOUNT_LEN, so "12500" gains leading zeros. The
                // bill number is preceded by its own length, zero-padded to PCPOS_BILLLEN_LEN
                // digits.
                to_machine_data = PCPOSConsts.PCPOS_MSG_VER +
                                  TransCode +
                                  "0101" +   // Terminal Group
                                  TerminalNo.PadLeft(PCPOSConsts.PCPOS_TERMINAL_LEN, ' ') +
                                  MerchantNo +
                                  BillNo.Length.ToString().PadLeft(PCPOSConsts.PCPOS_BILLLEN_LEN, '0') +
                                  BillNo +
                                  Amount.PadLeft(PCPOSConsts.PCPOS_AMOUNT_LEN, '0') +
                                  TransDate +
                                  TransTime +
                                  PCPOSConsts.PCPOS_DEFAULT_MAC;

                // Removing before adding keeps exactly one subscription on the reused port.
                // Delegates built on the same method and instance compare equal, and removing one
                // that is not subscribed does nothing.
                comport.DataReceived -= new SerialDataReceivedEventHandler(port_DataReceived);
                comport.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);

                // The length field is the data length plus 2, so 60 data characters give
                // frm_length 62, sent as "062".
                frm_length = to_machine_data.Length + 2;

                // Frame layout: header, three-digit length, data, footer, then the check byte. The
                // check byte is computed over the length digits and data, and calculate_lrc folds
                // the footer in.
                string senddata = System.Convert.ToChar(PCPOSConsts.SERIALPOS_SNDRCV_HEADER) . ToString() +
                                  frm_length.ToString().PadLeft(3, '0') +
                                  to_machine_data +
                                  System.Convert.ToChar(PCPOSConsts.SERIALPOS_SNDRCV_FOOTER).ToString() +
                                  calculate_lrc(frm_length.ToString().PadLeft(3, '0') + to_machine_data).ToString();


                // Stale bytes are cleared so nothing left from an earlier exchange is taken as the
                // start of this reply.
                comport.DiscardInBuffer();
                comport.DiscardOutBuffer();
                comport.Write(senddata);
            }
            catch
            {
                return -10;
            }
            
            return 0;   // No Error Code
        }
        #endregion

        #region   Send Transaction
        /// <summary>
        /// Sends a purchase request and returns right away: 0 when written, or the negative code
        /// from OpenPort or SendMsgtoPos. The terminal's answer, or a "99" timeout, arrives later
        /// through Data_Received.
        /// </summary>
        public int SendTrans(string ComportName, string TerminalNo, string MerchantNo, string BillNo, string Amount,
                             string TransDate, string TransTime, int Timeout)
        {
            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_TRANS_TRCOD, TerminalNo, MerchantNo, BillNo, 
                                   Amount, TransDate, TransTime);
            }


            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            // Stored whether or not the send succeeded, so the error results describe this
            // request.
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = BillNo;
            Curr_Amount = Amount;


            if (ret == 0)
            {
                // The timer starts only after a successful write. Timeout is in milliseconds, and
                // a value of 0 or less makes the Interval setter throw.
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;
            }

            return ret;
        }

        /// <summary>
        /// Blocking form of SendTrans. It returns a negative code if the send fails, otherwise
        /// PosRes converted to an integer, for example "00" becomes 0, "98" becomes 98 and "99"
        /// becomes 99. SendTransResult receives the request echo first and, on a sent request, the
        /// copy of the reply or timeout result.
        /// </summary>
        public int SendTransSynch(string ComportName, string TerminalNo, string MerchantNo, string BillNo, string Amount,
                     string TransDate, string TransTime, int Timeout, ref PCPOSEventArg SendTransResult)
        {
            int ret; 

            // Both flags are cleared before sending so that a result from an earlier request
            // cannot end this wait early.
            Synch_DataRcv_Flag = false;
            Synch_Timeout_Flag = false;

            // This echo of the inputs is what the caller gets back if opening or sending fails.
            SendTransResult = new PCPOSEventArg
            {
                TerminalNo = TerminalNo,
                MerchantNo = MerchantNo,
                BillNo = BillNo,
                Amount = Amount,
                SwitchDate = TransDate,
                SwitchTime = TransTime,
                PosRes = "",
                SwitchRes = "",
                TraceNo = "",
                RefNo = "",
                CardNo = "",
                TransCode = PCPOSConsts.PCPOS_TRANS_TRCOD,
            };

            ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_TRANS_TRCOD, TerminalNo, MerchantNo, BillNo,
                                   Amount, TransDate, TransTime);
            }



            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = BillNo;
            Curr_Amount = Amount;

            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;


                // Busy-waits, yielding the thread through Sleep(0), until the reply or timeout
                // path sets its flag. Either path assigns SynchSendTransResult before setting its
                // flag.
                while (!(Synch_DataRcv_Flag == true || Synch_Timeout_Flag == true))
                {
                    Thread.Sleep(0);    // Wait for Received Buff from POS Device or Timeout Condition
                }


                // --- Save Event Args from OnDataReceived/OnTimeout Event
                SendTransResult = new PCPOSEventArg
                {
                    TerminalNo = SynchSendTransResult.TerminalNo,
                    MerchantNo = SynchSendTransResult.MerchantNo,
                    BillNo = SynchSendTransResult.BillNo,
                    Amount = SynchSendTransResult.Amount,
                    SwitchDate = SynchSendTransResult.SwitchDate,
                    SwitchTime = SynchSendTransResult.SwitchTime,
                    PosRes = SynchSendTransResult.PosRes,
                    SwitchRes = SynchSendTransResult.SwitchRes,
                    TraceNo = SynchSendTransResult.TraceNo,
                    RefNo = SynchSendTransResult.RefNo,
                    CardNo = SynchSendTransResult.CardNo,
                    TransCode = SynchSendTransResult.TransCode
                };



                // An empty PosRes leaves ret at 0.
                if (SynchSendTransResult.PosRes.Length > 0)
                    ret = Convert.ToInt32(SynchSendTransResult.PosRes.Trim());

            }

            return ret;

        }
        #endregion

        #region    Get Balance
        /// <summary>
        /// Balance request: the bill number and amount are sent as "0", and date and time as zero
        /// strings of the widths SendMsgtoPos requires. Returns as soon as the message is written;
        /// the result comes through Data_Received.
        /// </summary>
        public int GetBalance(string ComportName, string TerminalNo, string MerchantNo, int Timeout)
        {
            string tmpBill = "0";
            string tmpAmt = "0";

            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_GET_BALANCE_TRCOD, TerminalNo, MerchantNo, tmpBill,
                                   tmpAmt, "00000000", "000000" );
            }


            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = tmpBill; 
            Curr_Amount = tmpAmt;


            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;
            }

            return ret;
        }

        /// <summary>
        /// Blocking balance request. It works like SendTransSynch, with the bill number and amount
        /// sent as "0".
        /// </summary>
        public int GetBalanceSynch(string ComportName, string TerminalNo, string MerchantNo, int Timeout, ref PCPOSEventArg SendTransResult)
        {

            string tmpBill = "0";
            string tmpAmt = "0";

            Synch_DataRcv_Flag = false;
            Synch_Timeout_Flag = false;

            SendTransResult = new PCPOSEventArg
            {
                TerminalNo = TerminalNo,
                MerchantNo = MerchantNo,
                BillNo = "",
                Amount = "",
                SwitchDate = "",
                SwitchTime = "",
                PosRes = "",
                SwitchRes = "",
                TraceNo = "",
                RefNo = "",
                CardNo = "",
                TransCode = PCPOSConsts.PCPOS_TRANS_TRCOD,
            };


            // On failure the caller gets this negative code, and SendTransResult keeps the echo
            // set above.
            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_GET_BALANCE_TRCOD, TerminalNo, MerchantNo, tmpBill,
                                   tmpAmt, "00000000", "000000");
            }

            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = tmpBill;
            Curr_Amount = tmpAmt;

            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;


                // Waits for the reply or timeout path, as in SendTransSynch.
                while (!(Synch_DataRcv_Flag == true || Synch_Timeout_Flag == true))
                {
                    Thread.Sleep(0);
                }

                // --- Save Event Args from OnDataReceived/OnTimeout Event
                SendTransResult = new PCPOSEventArg
                {
                    TerminalNo = SynchSendTransResult.TerminalNo,
                    MerchantNo = SynchSendTransResult.MerchantNo,
                    BillNo = SynchSendTransResult.BillNo,
                    Amount = SynchSendTransResult.Amount,
                    SwitchDate = SynchSendTransResult.SwitchDate,
                    SwitchTime = SynchSendTransResult.SwitchTime,
                    PosRes = SynchSendTransResult.PosRes,
                    SwitchRes = SynchSendTransResult.SwitchRes,
                    TraceNo = SynchSendTransResult.TraceNo,
                    RefNo = SynchSendTransResult.RefNo,
                    CardNo = SynchSendTransResult.CardNo,
                    TransCode = SynchSendTransResult.TransCode
                };



                // PosRes becomes the return value, so "00" returns 0.
                if (SynchSendTransResult.PosRes.Length > 0)
                    ret = Convert.ToInt32(SynchSendTransResult.PosRes.Trim());

            }

            return ret;

        }
        #endregion
            
        #region   Get Inquiry By Bill No
        /// <summary>
        /// Query by bill number with the caller's amount and date and a zero time. Returns once the
        /// message is written; the result comes through Data_Received.
        /// </summary>
        public int InquiryByBillNo(string ComportName, string TerminalNo, string MerchantNo, string BillNo, string Amount,string TransDate, int Timeout)
        {
            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_QUERY_FISHNO_TRCOD, TerminalNo, MerchantNo, BillNo, Amount,
                                  TransDate, "000000" );
            }


            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = BillNo;
            Curr_Amount = Amount;


            if (ret == 0)
            {
                // This timer always uses a fixed 5000 ms interval.
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = 5000;
                aTimer.Enabled = true;
            }

            return ret;
        }

        /// <summary>
        /// Blocking query by bill number. Like InquiryByBillNo, its timer interval is a fixed 5000
        /// ms.
        /// </summary>
        public int InquiryByBillNoSynch(string ComportName, string TerminalNo, string MerchantNo, string BillNo, string Amount, string TransDate, int Timeout , 
                                        ref PCPOSEventArg SendTransResult)
        {
            Synch_DataRcv_Flag = false;
            Synch_Timeout_Flag = false;

            SendTransResult = new PCPOSEventArg
            {
                TerminalNo = TerminalNo,
                MerchantNo = MerchantNo,
                BillNo = BillNo,
                Amount = Amount,
                SwitchDate = TransDate,
                SwitchTime = "",
                PosRes = "",
                SwitchRes = "",
                TraceNo = "",
                RefNo = "",
                CardNo = "",
                TransCode = PCPOSConsts.PCPOS_TRANS_TRCOD,
            };

            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_QUERY_FISHNO_TRCOD, TerminalNo, MerchantNo, BillNo, Amount,
                                  TransDate, "000000");
            }


            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = BillNo;
            Curr_Amount = Amount;


            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = 5000;
                aTimer.Enabled = true;


                // Waits for the reply or the fixed 5000 ms timeout, as in SendTransSynch.
                while (!(Synch_DataRcv_Flag == true || Synch_Timeout_Flag == true))
                {
                    Thread.Sleep(0);
                }

                // --- Save Event Args from OnDataReceived/OnTimeout Event
                SendTransResult = new PCPOSEventArg
                {
                    TerminalNo = SynchSendTransResult.TerminalNo,
                    MerchantNo = SynchSendTransResult.MerchantNo,
                    BillNo = SynchSendTransResult.BillNo,
                    Amount = SynchSendTransResult.Amount,
                    SwitchDate = SynchSendTransResult.SwitchDate,
                    SwitchTime = SynchSendTransResult.SwitchTime,
                    PosRes = SynchSendTransResult.PosRes,
                    SwitchRes = SynchSendTransResult.SwitchRes,
                    TraceNo = SynchSendTransResult.TraceNo,
                    RefNo = SynchSendTransResult.RefNo,
                    CardNo = SynchSendTransResult.CardNo,
                    TransCode = SynchSendTransResult.TransCode
                };



                // PosRes becomes the return value, so "00" returns 0.
                if (SynchSendTransResult.PosRes.Length > 0)
                    ret = Convert.ToInt32(SynchSendTransResult.PosRes.Trim());


            }

            return ret;

        }
        #endregion

        #region   Get Inquiry By Ref No
        /// <summary>
        /// Query by reference number. RefNo travels in the bill-number position, so it is
        /// length-checked against PCPOS_BILLNO_LEN and sent with a length prefix. The amount is "0"
        /// and date and time are zeros.
        /// </summary>
        public int InquiryByRefNo(string ComportName, string TerminalNo, string MerchantNo, string RefNo , int Timeout)
        {
            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_QUERY_REFNO_TRCOD, TerminalNo, MerchantNo, RefNo, "0",
                                  "00000000", "000000");
            }


            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            // The error results for this query report the bill number and amount as "0", not the
            // reference number.
            Curr_BillNo = "0"; 
            Curr_Amount = "0";

            
            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;
            }

            return ret;
        }

        /// <summary>
        /// Blocking query by reference number, following the same pattern as SendTransSynch.
        /// </summary>
        public int InquiryByRefNoSynch(string ComportName, string TerminalNo, string MerchantNo, string RefNo , int Timeout, ref PCPOSEventArg SendTransResult)
        {
            Synch_DataRcv_Flag = false;
            Synch_Timeout_Flag = false;

            SendTransResult = new PCPOSEventArg
            {
                TerminalNo = TerminalNo,
                MerchantNo = MerchantNo,
                BillNo = "",
                Amount = "",
                SwitchDate = "",
                SwitchTime = "",
                PosRes = "",
                SwitchRes = "",
                TraceNo = "",
                RefNo = "",
                CardNo = "",
                TransCode = PCPOSConsts.PCPOS_TRANS_TRCOD,
            };

            // RefNo is passed as the bill number, as in InquiryByRefNo.
            int ret = OpenPort(ComportName.Trim());
            if (ret == 0)
            {
                ret = SendMsgtoPos(PCPOSConsts.PCPOS_QUERY_REFNO_TRCOD, TerminalNo, MerchantNo, RefNo, "0",
                                  "00000000", "000000");
            }

            // Added for Retried - added on 19 May 2021
            Curr_TerminalNo = TerminalNo;
            Curr_MerchantNo = MerchantNo;
            Curr_BillNo = "0"; 
            Curr_Amount = "0"; 
            

            if (ret == 0)
            {
                aTimer = new System.Timers.Timer();
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.Interval = Timeout;
                aTimer.Enabled = true;

                // Waits for the reply or timeout path, as in SendTransSynch.
                while (!(Synch_DataRcv_Flag == true || Synch_Timeout_Flag == true))
                {
                    Thread.Sleep(0);
                }

                // --- Save Event Args from OnDataReceived/OnTimeout Event
                SendTransResult = new PCPOSEventArg
                {
                    TerminalNo = SynchSendTransResult.TerminalNo,
                    MerchantNo = SynchSendTransResult.MerchantNo,
                    BillNo = SynchSendTransResult.BillNo,
                    Amount = SynchSendTransResult.Amount,
                    SwitchDate = SynchSendTransResult.SwitchDate,
                    SwitchTime = SynchSendTransResult.SwitchTime,
                    PosRes = SynchSendTransResult.PosRes,
                    SwitchRes = SynchSendTransResult.SwitchRes,
                    TraceNo = SynchSendTransResult.TraceNo,
                    RefNo = SynchSendTransResult.RefNo,
                    CardNo = SynchSendTransResult.CardNo,
                    TransCode = SynchSendTransResult.TransCode
                };



                // PosRes becomes the return value, so "00" returns 0.
                if (SynchSendTransResult.PosRes.Length > 0)
                    ret = Convert.ToInt32(SynchSendTransResult.PosRes.Trim());


            }

            return ret;

        }
        #endregion
    }

}
