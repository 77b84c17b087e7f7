// VPCPOS mode of the card-terminal stand-in: a request is the banking application name (12), the
// message type (4), terminal id (8), amount (12), STAN (6), print text (24), a BCD length (2 bytes)
// and that many bytes of type-specific data, then an 8-byte MAC, laid out as clsMessage.CreateMessage
// makes it. A request whose MAC does not check is answered with application code 63. After a second
// (the customer at the terminal) the reply is laid out as clsMessage.ReceiveMessage reads it, with its
// own MAC. The terminal holds a balance of Program.MaxApproved: a sale within it is approved (switch
// code 00) and taken off, a larger one refused (switch code 51); balance inquiry answers what is left;
// a bill is paid for the amount its payment id carries (its digits before the last five, in
// thousands) and answers the paid date; a special payment answers a payment code; StanReq echoes the
// STAN.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using VPCPOS;

namespace TerminalStandIn
{
    static class Vpcpos
    {
        public static void Run(Stream input, Stream output)
        {
            long balance = Program.MaxApproved;
            try
            {
                while (true)
                {
                    var head = Read(input, 68);
                    int dataLength = Bcd(head, 66);
                    var data = Read(input, dataLength);
                    var mac = Read(input, 8);
                    var message = head.Concat(data).ToArray();
                    string text = Encoding.ASCII.GetString(message);
                    string type = text.Substring(12, 4), terminal = text.Substring(16, 8), stan = text.Substring(36, 6);
                    long amount = long.Parse(text.Substring(24, 12));
                    string app = Mac(message, terminal, 12).SequenceEqual(mac) ? "00" : "63", switchCode = "00", extra = "";
                    int sequence = Program.NextSequence();
                    if (app == "00")
                    {
                        switch (type)
                        {
                            case "0200":
                                if (amount > balance) switchCode = "51"; else balance -= amount;
                                break;
                            case "0231": amount = balance; break;
                            case "0217":
                                int billLength = Bcd(data, 0);
                                string payment = Encoding.ASCII.GetString(data, 4 + billLength, Bcd(data, 2 + billLength));
                                amount = long.Parse("0" + payment.Substring(0, Math.Max(0, payment.Length - 5))) * 1000;
                                extra = DateTime.Now.ToString("yyyyMMdd");
                                break;
                            case "0220":
                                int serviceLength = Bcd(data, 0), paymentLength = Bcd(data, 2 + serviceLength);
                                amount = long.Parse(Encoding.ASCII.GetString(data, 6 + serviceLength + paymentLength, dataLength - 6 - serviceLength - paymentLength));
                                extra = "PC" + sequence.ToString("D8");
                                break;
                        }
                    }
                    Thread.Sleep(1000);
                    string fields = "\0" + text.Substring(0, 12) + type + app + switchCode + terminal + amount.ToString("D12") + stan
                        + (type == "0200" || type == "0217" || type == "0220" ? Program.CardNumber : "").PadRight(19, ' ')
                        + DateTime.Now.ToString("HHmmss") + DateTime.Now.ToString("yyyyMMdd") + sequence.ToString("D12") + (sequence % 1000000).ToString("D6");
                    var reply = Encoding.ASCII.GetBytes(fields).Concat(extra.Length == 0 ? new byte[2] : ToBcd(extra.Length + 2).Concat(ToBcd(extra.Length)).Concat(Encoding.ASCII.GetBytes(extra)))
                        .Concat(Encoding.ASCII.GetBytes("PSN000000001")).ToArray();
                    Program.Write(output, reply.Concat(Mac(reply, terminal, 13)).ToArray());
                }
            }
            catch (EndOfStreamException) { }
        }

        static byte[] Read(Stream input, int count)
        {
            var bytes = new byte[count];
            for (int i = 0; i < count; i++) bytes[i] = Program.Next(input);
            return bytes;
        }

        static int Bcd(byte[] data, int at)
        {
            return (data[at] >> 4) * 1000 + (data[at] & 15) * 100 + (data[at + 1] >> 4) * 10 + (data[at + 1] & 15);
        }

        static byte[] ToBcd(int value)
        {
            return new[] { (byte)((value / 1000) << 4 | value / 100 % 10), (byte)((value / 10 % 10) << 4 | value % 10) };
        }

        /// <summary>The terminal's MAC: DES in CBC over the data padded with zeros, keyed by bytes the terminal id's digits pick.</summary>
        static byte[] Mac(byte[] data, string terminal, int keyOffset)
        {
            var key = terminal.Select(c => data[keyOffset + Convert.ToInt32(c.ToString(), 16)]).ToArray();
            var chain = new byte[16];
            for (int offset = 0; offset < data.Length; offset += 8)
            {
                var block = new byte[8];
                for (int i = 0; i < 8; i++) block[i] = (byte)(chain[i] ^ (offset + i < data.Length ? data[offset + i] : 0));
                Encryption.stdDES(chain, block, key);
            }
            return chain.Take(8).ToArray();
        }
    }
}
