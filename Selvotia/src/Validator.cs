/*
 * Checks a payment request before sending; only a price below MinPriceValue (1000) is rejected, as
 * InvalidData.
 */
namespace Selvotia
{
    class Validator
    {
        public static SendingResult CheckRequestInfo(RequestPaymentInfo requestPaymentInfo)
        {
            if (requestPaymentInfo.Price < Constants.MinPriceValue)
            {
                return SendingResult.InvalidData;
            }

            return SendingResult.Successful;
        }
    }
}
