/*
 * Tests SelvotiaPayment, which sends a payment request and reports the terminal's reply through
 * the OnReciveDataFromTerminal event rather than a return value. PayThroughTheStandIn connects the
 * "selvotia" terminal and registers the payment with DataReceivedPump.Watch. It then sends the
 * request and waits up to ten seconds for the event before disposing both. Without a TerminalLink
 * the port cannot be opened, and a price under the minimum is refused before anything is sent.
 */
using System.Threading;
using Selvotia;
using SerialDataReceived;
using Xunit;

namespace Enterprise.Tests
{
    public class SelvotiaTests
    {
        static ResponsePaymentInfo PayThroughTheStandIn(long price, long factorNumber)
        {
            using (new TerminalLink("selvotia"))
            using (var payment = new SelvotiaPayment())
            {
                DataReceivedPump.Watch(payment);
                ResponsePaymentInfo response = null;
                // The handler stores the reply and signals, and the bounded wait turns a missing
                // reply into a failed assertion rather than a hang.
                var replied = new ManualResetEventSlim();
                payment.OnReciveDataFromTerminal += info => { response = info; replied.Set(); };
                Assert.Equal(SendingResult.Successful, payment.Pay(new RequestPaymentInfo(price, factorNumber)));
                Assert.True(replied.Wait(10000), "no reply event");
                return response;
            }
        }

        [Fact]
        public void ApprovedPaymentRaisesTheEventWithTheReplysFields()
        {
            var response = PayThroughTheStandIn(25000, 77);
            Assert.Equal(PaymentResult.Successful, response.Result);
            Assert.Equal(25000, response.Price);
            // The reference number begins with the factor number padded to six digits, 000077.
            Assert.StartsWith("000077", response.ReferenceNumber);
            Assert.Equal("21000001", response.TerminalId);
            Assert.StartsWith("SN", response.SerialNumber);
            Assert.Equal(6, response.BatchNumber.Length);
            Assert.Equal("6037991234567890", response.CustomerPan);
            // The transaction time is 14 characters long.
            Assert.Equal(14, response.TransactionTime.Length);
        }

        [Fact]
        public void DeclinedPaymentIsASwitchError()
        {
            // The declined amount 90000000 gives SwitchError.
            Assert.Equal(PaymentResult.SwitchError, PayThroughTheStandIn(90000000, 78).Result);
        }

        [Fact]
        public void PayRefusesAPriceUnderTheMinimumWithoutSending()
        {
            using (var payment = new SelvotiaPayment())
            {
                // 999 is refused with InvalidData before sending, so no TerminalLink is needed.
                Assert.Equal(SendingResult.InvalidData, payment.Pay(new RequestPaymentInfo(999, 12)));
            }
        }

        [Fact]
        public void APortThatCannotBeOpenedIsAConnectionError()
        {
            using (var payment = new SelvotiaPayment())
            {
                // With no TerminalLink, opening the port fails and Pay returns ConnectionError.
                Assert.Equal(SendingResult.ConnectionError, payment.Pay(new RequestPaymentInfo(25000, 12)));
            }
        }
    }
}
