// Card-terminal stand-in: no terminal can be had here. Started by socat on the other end of a
// pseudo-terminal linked as the port name, it reads request frames on standard input and writes the
// replies a terminal would send on standard output, one mode per protocol:
//   TerminalStandIn.exe nortalia|selvotia|zalbenor|vpcpos|saman
// Every mode decides from the request: an amount up to MaxApproved is approved, a larger one is
// declined for want of funds; the card number, reference and trace numbers follow from the request.
using System;
using System.IO;

namespace TerminalStandIn
{
    static class Program
    {
        public const long MaxApproved = 50000000;
        public const string CardNumber = "6037991234567890";
        static int sequence;

        public static int NextSequence() { return ++sequence; }

        static int Main(string[] args)
        {
            var input = Console.OpenStandardInput();
            var output = Console.OpenStandardOutput();
            switch (args.Length > 0 ? args[0] : "")
            {
                case "nortalia": Nortalia.Run(input, output); return 0;
                case "saman": Saman.Run(input, output); return 0;
                case "selvotia": Selvotia.Run(input, output); return 0;
                case "zalbenor": Zalbenor.Run(input, output); return 0;
                case "vpcpos": Vpcpos.Run(input, output); return 0;
                default:
                    Console.Error.WriteLine("usage: TerminalStandIn.exe nortalia|selvotia|zalbenor|vpcpos|saman");
                    return 2;
            }
        }

        /// <summary>Reads one byte, or throws at the end of the input.</summary>
        public static byte Next(Stream input)
        {
            int value = input.ReadByte();
            if (value < 0) throw new EndOfStreamException();
            return (byte)value;
        }

        public static void Write(Stream output, byte[] data)
        {
            output.Write(data, 0, data.Length);
            output.Flush();
        }
    }
}
