/*
 * These tests drive the ZALBENOR POS API over a TerminalLink to the terminal in "zalbenor" mode,
 * or to a script or a silent terminal. They check results filled into PCPOSEventArg and the
 * returned codes: 0 on success, 25 for an unknown bill, -4 for a field of the wrong length, 98 for
 * a bad check byte, 99 after a timeout and -84 when the port cannot be opened. Watched registers
 * each POS with DataReceivedPump before use. The synchronous calls fill a ref argument; SendTrans
 * returns at once and reports through Data_Received.
 */
using System.Threading;
using SerialDataReceived;
using Xunit;
using Pos = ZALBENOR.ZALBENOR;

namespace Enterprise.Tests
{
    public class ZalbenorTests
    {
        /// <summary>
        /// Merchant has nine characters; the "1234" used in AFieldOfTheWrongLength… is what gives
        /// -4.
        /// </summary>
        const string Terminal = "21000001", Merchant = "123456789";

        static Pos Watched()
        {
            var pos = new Pos();
            DataReceivedPump.Watch(pos);
            return pos;
        }

        [Fact]
        public void PurchaseThenBalanceAndBothInquiriesAnswerFromTheTerminal()
        {
            using (new TerminalLink("zalbenor"))
            {
                var pos = Watched();
                var purchase = new Pos.PCPOSEventArg();
                // The arguments run: port, terminal, merchant, bill number, amount, date, time,
                // then the timeout.
                Assert.Equal(0, pos.SendTransSynch("COM1", Terminal, Merchant, "4711", "25000", "20261213", "101500", 10000, ref purchase));
                Assert.Equal("4711", purchase.BillNo);
                Assert.Equal("25000", purchase.Amount);
                Assert.Equal(Terminal, purchase.TerminalNo);
                Assert.Equal(12, purchase.RefNo.Length);
                Assert.StartsWith("603799", purchase.CardNo);

                var balance = new Pos.PCPOSEventArg();
                Assert.Equal(0, pos.GetBalanceSynch("COM1", Terminal, Merchant, 10000, ref balance));
                // The balance after the sale is 50000000 − 25000 = 49975000.
                Assert.Equal("49975000", balance.Amount);

                var byRef = new Pos.PCPOSEventArg();
                Assert.Equal(0, pos.InquiryByRefNoSynch("COM1", Terminal, Merchant, purchase.RefNo, 10000, ref byRef));
                // Looking up the sale by its RefNo must find the same transaction, so its TraceNo
                // matches.
                Assert.Equal(purchase.TraceNo, byRef.TraceNo);

                var byBill = new Pos.PCPOSEventArg();
                Assert.Equal(0, pos.InquiryByBillNoSynch("COM1", Terminal, Merchant, "4711", "25000", "20261213", 10000, ref byBill));
                Assert.Equal(purchase.RefNo, byBill.RefNo);

                var unknown = new Pos.PCPOSEventArg();
                // Bill 4712 was never paid, so the lookup returns 25 instead of 0.
                Assert.Equal(25, pos.InquiryByBillNoSynch("COM1", Terminal, Merchant, "4712", "25000", "20261213", 10000, ref unknown));
            }
        }

        [Fact]
        public void AsynchronousPurchaseRaisesDataReceivedWithTheDeclinedResult()
        {
            using (new TerminalLink("zalbenor"))
            {
                var pos = Watched();
                Pos.PCPOSEventArg result = null;
                var received = new ManualResetEventSlim();
                // The handler is attached before SendTrans, so a reply that arrives quickly is not
                // missed.
                pos.Data_Received += (sender, e) => { result = e; received.Set(); };
                Assert.Equal(0, pos.SendTrans("COM1", Terminal, Merchant, "4713", "90000000", "20261213", "101500", 10000));
                // The wait is bounded at ten seconds so a missing event fails the test instead of
                // hanging it.
                Assert.True(received.Wait(10000));
                // 90000000 exceeds the balance, so the declined result carries 51.
                Assert.Equal("51", result.PosRes);
                Assert.Equal("4713", result.BillNo);
            }
        }

        [Fact]
        public void AFieldOfTheWrongLengthGivesItsCodeAndTheNextRequestStillRuns()
        {
            using (new TerminalLink("zalbenor"))
            {
                var pos = Watched();
                var result = new Pos.PCPOSEventArg();
                Assert.Equal(-4, pos.SendTransSynch("COM1", Terminal, "1234", "4711", "25000", "20261213", "101500", 10000, ref result));
                // The same POS object must recover from the rejected call and complete the next
                // one normally.
                Assert.Equal(0, pos.SendTransSynch("COM1", Terminal, Merchant, "4711", "25000", "20261213", "101500", 10000, ref result));
                Assert.Equal("25000", result.Amount);
            }
        }

        [Fact]
        public void ATerminalThatDoesNotAnswerGivesNinetyNineAfterTheTimeout()
        {
            using (new TerminalLink(null))
            {
                var result = new Pos.PCPOSEventArg();
                Assert.Equal(99, Watched().SendTransSynch("COM1", Terminal, Merchant, "1", "25000", "20261213", "101500", 1000, ref result));
                // After a timeout RefNo is filled with twelve zeros instead of being left empty.
                Assert.Equal("000000000000", result.RefNo);
            }
        }

        [Fact]
        public void AFrameWithABadCheckByteGivesNinetyEight()
        {
            // The script reads one byte of the request, answers with one fixed frame whose check
            // byte does not match, and then stays silent.
            using (TerminalLink.Answering("head -c 1 >/dev/null; printf '\\002012abcdefgh\\003Z'; sleep 600"))
            {
                var result = new Pos.PCPOSEventArg();
                Assert.Equal(98, Watched().SendTransSynch("COM1", Terminal, Merchant, "1", "25000", "20261213", "101500", 10000, ref result));
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedGivesTheNegativeCode()
        {
            var result = new Pos.PCPOSEventArg();
            // No TerminalLink is needed: a path under /nonexistent cannot be opened, and the call
            // returns -84 at once.
            Assert.Equal(-84, new Pos().SendTransSynch("/nonexistent/COM1", Terminal, Merchant, "1", "25000", "20261213", "101500", 1000, ref result));
        }
    }
}
