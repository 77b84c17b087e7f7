// Nortalia mode of the card-terminal stand-in: frames are 0x10 0x02, four length digits and the
// payload, 0x03 0x10. A PING is answered with the version field 719; a purchase (the amount is its
// last twelve digits) with fields 11 (trace), 12 (yyMMddHHmmss), 37 (reference) and 39 (00 approved,
// 51 declined). The one-byte acknowledgement frames the client sends back are read and dropped.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace TerminalStandIn
{
    static class Nortalia
    {
        public static void Run(Stream input, Stream output)
        {
            try
            {
                while (true)
                {
                    string payload = ReadFrame(input);
                    if (payload == null || payload.Length <= 1) continue;
                    if (payload.EndsWith("PING"))
                        Program.Write(output, Frame(Field(719, "NRT-1.0")));
                    else
                        Program.Write(output, Frame(Purchase(long.Parse(payload.Substring(payload.Length - 12)))));
                }
            }
            catch (EndOfStreamException) { }
        }

        static string[] Purchase(long amount)
        {
            int trace = Program.NextSequence();
            return new[]
            {
                Field(11, trace.ToString("D6")),
                Field(12, DateTime.Now.ToString("yyMMddHHmmss")),
                Field(37, (amount % 1000000).ToString("D6") + trace.ToString("D6")),
                Field(39, amount <= Program.MaxApproved ? "00" : "51")
            };
        }

        static string Field(int id, string value)
        {
            return id.ToString("D4") + value.Length.ToString("D4") + value;
        }

        static byte[] Frame(params string[] fields)
        {
            string body = fields.Length.ToString("D4") + string.Concat(fields);
            var payload = Encoding.ASCII.GetBytes(body.Length.ToString("D4") + body);
            return new byte[] { 0x10, 0x02 }.Concat(payload).Concat(new byte[] { 0x03, 0x10 }).ToArray();
        }

        /// <summary>Reads up to the next 0x03 0x10 and gives the bytes after 0x10 0x02.</summary>
        static string ReadFrame(Stream input)
        {
            while (Program.Next(input) != 0x10 || Program.Next(input) != 0x02) { }
            var payload = new MemoryStream();
            byte previous = 0;
            while (true)
            {
                byte current = Program.Next(input);
                if (previous == 0x03 && current == 0x10)
                    return Encoding.ASCII.GetString(payload.ToArray(), 0, (int)payload.Length - 1);
                payload.WriteByte(current);
                previous = current;
            }
        }
    }
}
