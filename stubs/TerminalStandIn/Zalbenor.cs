// ZALBENOR mode of the card-terminal stand-in: a request is STX, three length digits (data + 2),
// the data, ETX and an LRC (XOR of the length digits and data, then ETX); a frame whose LRC does not
// check is ignored. The data is version (3), transaction code (2), group (4), terminal (8), merchant
// (9), bill length (2) and bill, amount (12), date (8), time (6) and MAC (16). The reply is STX, three
// length digits (data + 4), the data, ETX and the LRC, its data laid out as ZALBENOR parses it.
// The terminal holds a balance of Program.MaxApproved: a purchase within it is approved (00) and
// kept, a larger one declined (51); balance answers what is left; inquiries by reference number (03)
// or by bill and amount (04) answer the kept purchase, or 25 when there is none; 05 the last one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TerminalStandIn
{
    static class Zalbenor
    {
        class Purchase { public string Bill, Amount, Date, Time, Trace, Ref; }

        public static void Run(Stream input, Stream output)
        {
            long balance = Program.MaxApproved;
            var purchases = new List<Purchase>();
            try
            {
                while (true)
                {
                    while (Program.Next(input) != 0x02) { }
                    string length = Read(input, 3);
                    string data = Read(input, int.Parse(length) - 2);
                    if (Program.Next(input) != 0x03 || Program.Next(input) != Lrc(length + data)) continue;

                    string code = data.Substring(3, 2), terminal = data.Substring(9, 8), merchant = data.Substring(17, 9);
                    int billLength = int.Parse(data.Substring(26, 2));
                    string bill = data.Substring(28, billLength), amount = data.Substring(28 + billLength, 12).TrimStart('0');
                    string result = "00";
                    Purchase answer = null;
                    switch (code)
                    {
                        case "01":
                            long value = long.Parse("0" + amount);
                            if (value > balance) { result = "51"; answer = new Purchase { Bill = bill, Amount = amount }; break; }
                            balance -= value;
                            int trace = Program.NextSequence();
                            answer = new Purchase
                            {
                                Bill = bill, Amount = amount, Date = DateTime.Now.ToString("yyyyMMdd"), Time = DateTime.Now.ToString("HHmmss"),
                                Trace = trace.ToString("D6"), Ref = (value % 1000000).ToString("D6") + trace.ToString("D6")
                            };
                            purchases.Add(answer);
                            break;
                        case "02": answer = new Purchase { Bill = bill, Amount = balance.ToString() }; break;
                        case "03": answer = purchases.FirstOrDefault(p => p.Ref == bill); break;
                        case "04": answer = purchases.FirstOrDefault(p => p.Bill == bill && p.Amount == amount); break;
                        case "05": answer = purchases.LastOrDefault(); break;
                    }
                    if (answer == null) { result = "25"; answer = new Purchase { Bill = bill, Amount = amount }; }
                    string reply = code + terminal + merchant + "01" + answer.Bill.Length.ToString("D2") + answer.Bill + result + result
                        + (answer.Date ?? "00000000") + (answer.Time ?? "000000") + (answer.Trace ?? "000000") + (answer.Ref ?? "000000000000")
                        + (answer.Trace == null ? "" : "603799******7890").PadRight(19, ' ') + answer.Amount.PadLeft(12, '0');
                    string replyLength = (reply.Length + 4).ToString("D3");
                    Program.Write(output, Encoding.ASCII.GetBytes("\u0002" + replyLength + reply + "\u0003" + (char)Lrc(replyLength + reply)));
                }
            }
            catch (EndOfStreamException) { }
        }

        static string Read(Stream input, int count)
        {
            var text = new StringBuilder();
            for (int i = 0; i < count; i++) text.Append((char)Program.Next(input));
            return text.ToString();
        }

        static byte Lrc(string text)
        {
            return (byte)(text.Aggregate(0, (lrc, c) => lrc ^ c) ^ 0x03);
        }
    }
}
