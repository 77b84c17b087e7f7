using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PcPosDll;
using Xunit;

namespace Enterprise.Tests
{
    public class PcPosTests
    {
        static readonly string Exe = ProgramRun.Exe("012_WindowsFormsApplication1", "WindowsFormsApplication1");
        const int TerminalPort = 18100;

        /// <summary>The connection settings Main gives the library before each operation.</summary>
        static PcPosBusiness Connected(string amount)
        {
            return new PcPosBusiness
            {
                PcPosIp = "127.0.0.1",
                PcPosPort = TerminalPort,
                PcPosMode = PcPosConnectionType.PcPosTcpIp,
                Pc2PosAmount = amount,
                PcPosRetryTimeOut = new[] { 5000, 5000, 5000 },
                PcPosResponseTimeout = new[] { 180000, 5000, 5000 }
            };
        }

        [Fact]
        public void SaleFromTheCommandLineExitsWithTheCardDigits()
        {
            using (var terminal = new StandIn("lanpos", TerminalPort))
                Assert.Equal(ProgramRun.Seen(60377890), ProgramRun.Run(Exe, terminal.Folder, "LAUNCH_KEY_PLACEHOLDER", "25000", "127.0.0.1", TerminalPort.ToString()));
        }

        [Theory]
        [InlineData("WRONG_KEY", "25000", -1)]
        [InlineData("LAUNCH_KEY_PLACEHOLDER", "lots", -2)]
        [InlineData("LAUNCH_KEY_PLACEHOLDER", "999", -3)]
        public void ArgumentChecksExitBeforeTheTerminal(string key, string amount, int exitCode)
        {
            Assert.Equal(ProgramRun.Seen(exitCode), ProgramRun.Run(Exe, TerminalLink.Root, key, amount));
        }

        [Fact]
        public void ASaleWithoutAPortExitsZero()
        {
            Assert.Equal(0, ProgramRun.Run(Exe, TerminalLink.Root, "LAUNCH_KEY_PLACEHOLDER", "25000", "127.0.0.1"));
        }

        [Fact]
        public void BillPaymentPaysTheAmountThePaymentIdCarries()
        {
            using (new StandIn("lanpos", TerminalPort))
            {
                var pos = Connected("");
                pos.SetBillInfo("1111111111111", "1240101");
                pos.PcPosSerialNo = "SN1";
                var result = pos.SyncPcPosBillTransaction();
                Assert.Equal("00", result.ResponseCode);
                Assert.Equal("12000", result.Amount);
                Assert.Equal("1111111111111", result.OptionalField);
            }
        }

        [Fact]
        public void IdentifiedSaleRaisesTheResultWithItsSaleId()
        {
            using (new StandIn("lanpos", TerminalPort))
            {
                var pos = Connected("30000");
                pos.SetSaleId("S-77");
                PosResult result = null;
                var answered = new ManualResetEventSlim();
                pos.OnPcPosResult += (sender, e) => { result = e; answered.Set(); };
                Assert.True(pos.AsyncPcPosInquiriedSaleIdentifiedTransaction());
                Assert.True(answered.Wait(10000));
                Assert.Equal("INQUIRED", result.PacketType);
                Assert.Equal("S-77", result.OptionalField);
                Assert.Equal("6037991234567890", result.CardNo);
            }
        }

        [Fact]
        public void OrganizationSaleOverTheLimitIsDeclined()
        {
            using (new StandIn("lanpos", TerminalPort))
            {
                var pos = Connected("90000000");
                pos.SetSaleId("ORG-1");
                var result = pos.SyncPcPosSaleOrganizationTransaction();
                Assert.Equal("ORGANIZATION", result.PacketType);
                Assert.Equal("51", result.ResponseCode);
            }
        }

        [Fact]
        public void DiscoveryFindsTheConfiguredTerminalAndFiltersByTerminalId()
        {
            using (new StandIn("lanpos", TerminalPort))
            {
                var discovery = new PcPosDiscovery();
                List<PosDevice> found = null;
                var done = new ManualResetEventSlim();
                discovery.SearchPcPos(100, 5000);
                discovery.OnSearchPcPos += (sender, devices) => { found = devices.ToList(); done.Set(); };
                Assert.True(done.Wait(10000));
                Assert.Equal(new[] { "127.0.0.1:" + TerminalPort }, found.Select(d => d.IpAdress + ":" + d.Port));

                done.Reset();
                discovery.SearchPcPosByTerminalId(100, 5000, "99999999");
                Assert.True(done.Wait(10000));
                Assert.Empty(found);
            }
        }

        [Fact]
        public void AbortEndsASaleTheTerminalHasNotAnswered()
        {
            {
                // A terminal that takes the connection and never answers.
                var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, TerminalPort + 2);
                listener.Start();
                try
                {
                    var pos = Connected("25000");
                    pos.PcPosPort = TerminalPort + 2;
                    new Thread(() => { Thread.Sleep(1000); pos.AbortPcPosOperation(); }).Start();
                    Assert.Equal("Canceled", pos.SyncPcPosSaleTransaction().PcPosStatus);
                }
                finally { listener.Stop(); }
            }
        }
    }
}
