/*
 * Selects which receipts the terminal prints; it is sent as the number's text.
 */
namespace Selvotia
{
    public enum EnumPrint
    {
        Both = 0,
        CustomerReceipt = 1,
        MerchantReciept = 2,
        None = 3
    }

}
