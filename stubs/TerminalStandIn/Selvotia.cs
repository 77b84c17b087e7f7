// Selvotia mode of the card-terminal stand-in: a request is three 0x40 bytes, blocks of two tag
// bytes, a length byte and the value, and three 0x40 bytes. The reply, framed the same way, carries
// the amount, a reference number (the bill id tag), terminal id, serial and batch numbers, the card
// number, the date and time, and the response code: action 1 reason 0 for an amount up to
// Program.MaxApproved, action 2 reason 51 (a switch refusal) above it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TerminalStandIn
{
    static class Selvotia
    {
        const byte Mark = 0x40;

        public static void Run(Stream input, Stream output)
        {
            try
            {
                while (true)
                {
                    var blocks = ReadRequest(input);
                    string amount;
                    if (!blocks.TryGetValue(0x02, out amount)) continue;
                    Program.Write(output, Reply(long.Parse(amount), blocks.ContainsKey(0x01) ? blocks[0x01] : "0"));
                }
            }
            catch (EndOfStreamException) { }
        }

        /// <summary>The request's blocks by the first byte of their tag.</summary>
        static Dictionary<byte, string> ReadRequest(Stream input)
        {
            int marks = 0;
            while (marks < 3) marks = Program.Next(input) == Mark ? marks + 1 : 0;
            var blocks = new Dictionary<byte, string>();
            while (true)
            {
                byte tag = Program.Next(input);
                if (tag == Mark)
                {
                    Program.Next(input);
                    Program.Next(input);
                    return blocks;
                }
                Program.Next(input);
                var value = new byte[Program.Next(input)];
                for (int i = 0; i < value.Length; i++) value[i] = Program.Next(input);
                blocks[tag] = Encoding.ASCII.GetString(value);
            }
        }

        static byte[] Reply(long amount, string billId)
        {
            bool approved = amount <= Program.MaxApproved;
            int sequence = Program.NextSequence();
            var reply = new List<byte> { Mark, Mark, Mark };
            Block(reply, 0x02, amount.ToString());
            Block(reply, 0x01, billId.PadLeft(6, '0') + sequence.ToString("D6"));
            Block(reply, 0x03, "21000001");
            Block(reply, 0x05, "SN" + sequence.ToString("D6"));
            Block(reply, 0x06, DateTime.Now.ToString("yyMMdd"));
            Block(reply, 0x08, Program.CardNumber);
            Block(reply, 0x0d, DateTime.Now.ToString("yyyyMMddHHmmss"));
            Block(reply, 0x07, approved ? "\u0001\u0000" : "\u0002\u0033");
            reply.AddRange(new[] { Mark, Mark, Mark });
            return reply.ToArray();
        }

        static void Block(List<byte> reply, byte tag, string value)
        {
            reply.AddRange(new byte[] { tag, 0xcf, (byte)value.Length });
            reply.AddRange(value.Select(c => (byte)c));
        }
    }
}
