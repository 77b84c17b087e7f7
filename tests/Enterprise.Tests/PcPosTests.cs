/*
 * Runs WindowsFormsApplication1 under Mono with a key, an amount, and the terminal's address and
 * port, against a "lanpos" StandIn on port 18100, and compares exit codes as the parent sees them.
 */
using Xunit;

namespace Enterprise.Tests
{
    public class PcPosTests
    {
        static readonly string Exe = ProgramRun.Exe("WindowsFormsApplication1", "WindowsFormsApplication1");
        const int TerminalPort = 18100;

        [Fact]
        public void SaleFromTheCommandLineExitsWithTheCardDigits()
        {
            // The exit value 60377890 reaches the parent as its low byte, 34.
            using (var terminal = new StandIn("lanpos", TerminalPort))
                Assert.Equal(ProgramRun.Seen(60377890), ProgramRun.Run(Exe, terminal.Folder, "LAUNCH_KEY_PLACEHOLDER", "25000", "127.0.0.1", TerminalPort.ToString()));
        }

        [Theory]
        [InlineData("WRONG_KEY", "25000", -1)]
        [InlineData("LAUNCH_KEY_PLACEHOLDER", "lots", -2)]
        [InlineData("LAUNCH_KEY_PLACEHOLDER", "999", -3)]
        public void ArgumentChecksExitBeforeTheTerminal(string key, string amount, int exitCode)
        {
            // Seen turns -1, -2 and -3 into 255, 254 and 253, for the wrong key, a non-numeric
            // amount and an amount of 999.
            Assert.Equal(ProgramRun.Seen(exitCode), ProgramRun.Run(Exe, TerminalLink.Root, key, amount));
        }

        [Fact]
        public void ASaleWithoutAPortExitsZero()
        {
            // Without a port argument, the program exits 0.
            Assert.Equal(0, ProgramRun.Run(Exe, TerminalLink.Root, "LAUNCH_KEY_PLACEHOLDER", "25000", "127.0.0.1"));
        }
    }
}
