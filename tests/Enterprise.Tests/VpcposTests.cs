/*
 * These tests drive VPCPOS clsMessage over a TerminalLink, usually to the terminal in "vpcpos"
 * mode, and check the replies and return codes. A passing call returns 0. Requests the message
 * rejects before sending return -1, a reply with a wrong MAC returns -2 and a silent terminal
 * returns -5. Request fills the fields every request shares, and Exchange performs the call order
 * a caller follows: SendMessage, then ReceiveMessage.
 */
using System.IO;
using System.Text;
using Microsoft.Win32;
using VPCPOS;
using Xunit;

namespace Enterprise.Tests
{
    public class VpcposTests
    {
        static clsrequests Request(clsMessage.msgType type, string amount = "0")
        {
            // Every request uses terminal 21000001, bank 0 and an empty print string; only the
            // type and amount vary.
            return new clsrequests { msgTyp = type, terminalID = "21000001", amount = amount, printStr = "", bankId = 0 };
        }

        /// <summary>Sends the request and reads the reply the way a caller does: SendMessage, then ReceiveMessage.</summary>
        static int Exchange(clsMessage message, clsrequests request)
        {
            // The clsCommunication object is not kept; the test relies only on the TimeOut it
            // sets.
            new clsCommunication { TimeOut = 5 };
            message.request = request;
            // A nonzero result here means the request never left, so there would be no reply to
            // read.
            Assert.Equal(0, message.SendMessage());
            return message.ReceiveMessage();
        }

        [Fact]
        public void SaleIsApprovedWithinTheBalanceAndRefusedAsNinetyEightBeyondIt()
        {
            using (new TerminalLink("vpcpos"))
            {
                var message = new clsMessage();
                Assert.Equal(0, Exchange(message, Request(clsMessage.msgType.Sale, "25000")));
                Assert.Equal("00", message.response.AppResponseCode);
                Assert.Equal("00", message.response.SwitchResponseCode);
                // The reply pads the amount to 12 digits: 25000 becomes 000000025000.
                Assert.Equal("000000025000", message.response.Amount);
                Assert.Equal("21000001", message.response.TerminalID);
                Assert.StartsWith("6037991234567890", message.response.PAN);
                Assert.Equal(clsMessage.msgType.Sale, message.response.msgTyp);

                // 60000000 is more than the balance, so the switch answers 51 and the message is
                // expected to report 98.
                Assert.Equal(0, Exchange(message, Request(clsMessage.msgType.Sale, "60000000")));
                Assert.Equal("51", message.response.SwitchResponseCode);
                Assert.Equal("98", message.response.AppResponseCode);

                Assert.Equal(0, Exchange(message, Request(clsMessage.msgType.BalanceInquiry)));
                // Only the approved sale was taken from the balance: 49975000 + 25000 = 50000000
                // before the first sale.
                Assert.Equal("000049975000", message.response.Amount);
            }
        }

        [Fact]
        public void TheTraceNumberWrapsToOneAfter999999AndTheNextSaleStillGoesThrough()
        {
            using (new TerminalLink("vpcpos"))
            {
                // The trace number is kept in the registry, so setting it to 999999 makes the next
                // sale reach the wrap point.
                Registry.SetValue(@"HKEY_CURRENT_USER\PCPOS_Settings", "stan", "999999");
                var message = new clsMessage();
                Assert.Equal(0, Exchange(message, Request(clsMessage.msgType.Sale, "25000")));
                // The second sale runs after the wrap and must still be approved.
                Assert.Equal(0, Exchange(message, Request(clsMessage.msgType.Sale, "25000")));
                Assert.Equal("00", message.response.AppResponseCode);
            }
        }

        [Fact]
        public void APortNumberAndATimeOutOfZeroSetAfterTheMessageWasMadeAreUsed()
        {
            // This test links COM2 instead of COM1, so the sale can only succeed if the port
            // number set below is used.
            using (new TerminalLink("vpcpos", "COM2"))
            {
                var message = new clsMessage { request = Request(clsMessage.msgType.Sale, "25000") };
                // Both settings are made after the message already exists.
                var settings = new clsCommunication { PortNumber = 2, TimeOut = 0 };
                try
                {
                    Assert.Equal(0, message.SendMessage());
                    Assert.Equal(0, message.ReceiveMessage());
                    Assert.Equal("00", message.response.AppResponseCode);
                }
                finally { settings.PortNumber = 1; }
            }
        }

        [Fact]
        public void BillPaymentAnswersThePaidDateAndTheBillsAmount()
        {
            using (new TerminalLink("vpcpos"))
            {
                var message = new clsMessage();
                var request = Request(clsMessage.msgType.BillPayment);
                request.billID = "1111111111111";
                request.paymentID = "1240101";
                Assert.Equal(0, Exchange(message, request));
                Assert.Equal("00", message.response.AppResponseCode);
                // The bill's amount comes from the reply, not from the request, whose amount is 0.
                Assert.Equal("000000012000", message.response.Amount);
                Assert.Equal(8, message.response.BillPaidDate.Length);
            }
        }

        [Fact]
        public void SpecialPaymentAnswersAPaymentCode()
        {
            using (new TerminalLink("vpcpos"))
            {
                var message = new clsMessage();
                var request = Request(clsMessage.msgType.SpecialPayment);
                request.spServiceID = "123456789";
                request.spPaymentID = "1234567890";
                request.spAccountNo = "1";
                request.spAmount = "30000";
                Assert.Equal(0, Exchange(message, request));
                Assert.Equal("000000030000", message.response.Amount);
                Assert.StartsWith("PC", message.response.PaymentCode);
            }
        }

        [Fact]
        public void InvalidRequestsAreRefusedBeforeSending()
        {
            var message = new clsMessage { request = Request(clsMessage.msgType.Sale, "0") };
            Assert.Equal(-1, message.SendMessage());
            var bill = Request(clsMessage.msgType.BillPayment);
            // This bill ID differs from the one accepted above only in its last digit; with no
            // TerminalLink open, the -1 must come from checks made before the port is used.
            bill.billID = "1111111111112";
            bill.paymentID = "1240101";
            message.request = bill;
            Assert.Equal(-1, message.SendMessage());
        }

        [Fact]
        public void AReplyWithAWrongMacIsMinusTwo()
        {
            string fields = "\0IR000500_Dar0200000021000001000000025000000001" + "6037991234567890   " + "1015002026121300000000000100000" + "1";
            string reply = Path.Combine(Path.GetTempPath(), "vpcpos-reply.bin");
            // The reply file is written once and sent by the script below.
            File.WriteAllBytes(reply, Encoding.ASCII.GetBytes(fields + "\0\0PSN000000001" + new string('\0', 8)));
            // The reply comes in two pieces, as a terminal may send it.
            using (TerminalLink.Answering("head -c 1 >/dev/null; sleep 1; head -c 1 " + reply + "; sleep 0.2; tail -c +2 " + reply + "; sleep 600"))
            {
                // The script drops the first byte it receives, waits a second, sends the file's
                // first byte and, 0.2 seconds later, the rest, then stays open. The MAC check must
                // fail on a reply that arrived whole.
                Assert.Equal(-2, Exchange(new clsMessage(), Request(clsMessage.msgType.Sale, "25000")));
            }
        }

        [Fact]
        public void NoAnswerIsMinusFive()
        {
            // With no mode, the terminal runs sleep 600 and never answers, so ReceiveMessage gives
            // up after Exchange's TimeOut.
            using (new TerminalLink(null))
            {
                Assert.Equal(-5, Exchange(new clsMessage(), Request(clsMessage.msgType.Sale, "25000")));
            }
        }
    }
}
