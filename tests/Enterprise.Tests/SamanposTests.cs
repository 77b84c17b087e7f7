/*
 * Runs samanpos under Mono against the "saman" terminal through TerminalLink, or against a script
 * that sends a fixed declined reply, and checks the exit codes. An approved sale exits with the
 * card digits, a declined one with its response code, and argument or port failures with negative
 * codes.
 */
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    public class SamanposTests
    {
        static readonly string Exe = ProgramRun.Exe("samanpos", "samanpos");

        [Fact]
        public void ConfirmedSaleExitsWithTheCardsFirstAndLastFourDigits()
        {
            using (var terminal = new TerminalLink("saman"))
            {
                // 60377890 is compared as its low byte, 34.
                Assert.Equal(ProgramRun.Seen(60377890), ProgramRun.Run(Exe, terminal.Folder, "maRPass1288", "25000", "12", "customer"));
            }
        }

        [Fact]
        public void TheCustomerGivenIsSentToTheTerminal()
        {
            // A reply with ResponseCode 51 and ConfirmTransaction set to No.
            const string declined = "<TerminalId>1</TerminalId><SerialNumber>1</SerialNumber><BatchNumber>1</BatchNumber><CustomerPan>0</CustomerPan>"
                + "<DateTime>0</DateTime><ResponseCode>51</ResponseCode><ReferenceNumber>1</ReferenceNumber><TraceNumber>1</TraceNumber><ConfirmTransaction>No</ConfirmTransaction>";
            // The script keeps the request stream on descriptor 3 and copies it to request.txt in
            // the background, waits a second, sends the reply between \002 and \003, and then
            // stays open.
            using (var terminal = TerminalLink.Answering("exec 3<&0; cat <&3 > request.txt & sleep 1; printf '\\002" + declined + "\\003'; sleep 600"))
            {
                // 51 fits in a byte, so it is compared without Seen.
                Assert.Equal(51, ProgramRun.Run(Exe, terminal.Folder, "maRPass1288", "25000", "12", "Acme"));
                // The fourth argument reaches the terminal as Value1.
                Assert.Contains("<Value1>Acme</Value1>", File.ReadAllText(Path.Combine(terminal.Folder, "request.txt")));
            }
        }

        [Fact]
        public void DeclinedSaleExitsWithTheResponseCode()
        {
            using (var terminal = new TerminalLink("saman"))
            {
                // Only the key and amount are given, and 90000000 is declined with 51.
                Assert.Equal(51, ProgramRun.Run(Exe, terminal.Folder, "maRPass1288", "90000000"));
            }
        }

        [Theory]
        [InlineData("wrong", "25000", -1)]
        [InlineData("maRPass1288", "many", -2)]
        [InlineData("maRPass1288", "999", -3)]
        public void ArgumentChecksExitBeforeThePort(string key, string amount, int exitCode)
        {
            // -1, -2 and -3 arrive as 255, 254 and 253.
            Assert.Equal(ProgramRun.Seen(exitCode), ProgramRun.Run(Exe, TerminalLink.Root, key, amount));
        }

        [Fact]
        public void SaleWithNoTerminalExitsWithMinusFour()
        {
            // No TerminalLink is set up, so the sale gets no terminal and exits -4, seen as 252.
            Assert.Equal(ProgramRun.Seen(-4), ProgramRun.Run(Exe, TerminalLink.Root, "maRPass1288", "25000"));
        }
    }
}
