using Selvotia;
using Xunit;

namespace Enterprise.Tests
{
    public class SelvotiaTests
    {
        [Fact]
        public void PayRefusesAPriceUnderTheMinimumWithoutSending()
        {
            using (var payment = new SelvotiaPayment())
            {
                Assert.Equal(SendingResult.InvalidData, payment.Pay(new RequestPaymentInfo(999, 12)));
            }
        }
    }
}
