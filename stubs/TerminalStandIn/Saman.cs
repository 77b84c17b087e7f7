// Saman mode of the card-terminal stand-in: a request is UTF-8 text between STX and ETX holding
// <TotalFee>; the reply, framed the same way, holds the elements samanpos reads. An amount up to
// Program.MaxApproved is confirmed (ResponseCode 00, ConfirmTransaction Yes, the card number),
// a larger one declined (ResponseCode 51, ConfirmTransaction No).
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace TerminalStandIn
{
    static class Saman
    {
        public static void Run(Stream input, Stream output)
        {
            try
            {
                while (true)
                {
                    while (Program.Next(input) != 0x02) { }
                    var request = new MemoryStream();
                    for (byte b = Program.Next(input); b != 0x03; b = Program.Next(input)) request.WriteByte(b);
                    var fee = Regex.Match(Encoding.UTF8.GetString(request.ToArray()), "<TotalFee>([0-9.]+)</TotalFee>");
                    if (!fee.Success) continue;
                    Program.Write(output, Encoding.UTF8.GetBytes("\u0002" + Reply(double.Parse(fee.Groups[1].Value)) + "\u0003"));
                }
            }
            catch (EndOfStreamException) { }
        }

        static string Reply(double amount)
        {
            bool approved = amount <= Program.MaxApproved;
            int trace = Program.NextSequence();
            return "<TerminalId>21000001</TerminalId>" +
                   "<SerialNumber>SN" + trace.ToString("D6") + "</SerialNumber>" +
                   "<BatchNumber>" + DateTime.Now.ToString("yyMMdd") + "</BatchNumber>" +
                   "<CustomerPan>" + Program.CardNumber + "</CustomerPan>" +
                   "<DateTime>" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "</DateTime>" +
                   "<ResponseCode>" + (approved ? "00" : "51") + "</ResponseCode>" +
                   "<ReferenceNumber>" + ((long)amount % 1000000).ToString("D6") + trace.ToString("D6") + "</ReferenceNumber>" +
                   "<TraceNumber>" + trace.ToString("D6") + "</TraceNumber>" +
                   "<ConfirmTransaction>" + (approved ? "Yes" : "No") + "</ConfirmTransaction>" +
                   "<Message>" + (approved ? "Approved" : "Declined") + "</Message>";
        }
    }
}
