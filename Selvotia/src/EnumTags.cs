/*
 * Names the fields a terminal packet can carry. InfoBlock and ResponsePaymentInfo use these names,
 * and SelvotiaTAGs maps each one to and from its two-byte code when packets are built or parsed.
 */
namespace Selvotia
{
    /// <summary>
    /// Names only; the wire codes live in SelvotiaTAGs.Tags.
    /// </summary>
    enum EnumTags
    {
        CRP_TAG_BILL_ID,
        CRP_TAG_AMOUNT,
        CRP_TAG_TERMINALID,
        CRP_TAG_CUSTOMER_ACCOUNT,
        CRP_TAG_SERAIL_NUMBER,
        CRP_TAG_BATCH_NUMBER,
        CRP_TAG_RESPONSE_CODE,
        CRP_TAG_CUSTOMER_PAN,
        CRP_TAG_CUSTOMER_NAME,
        CRP_TAG_TRANSACTION_TYPE,
        CRP_TAG_EXTRA_DATA,
        CRP_TAG_ORIGINAL_AMOUNT,
        CRP_TAG_DATA_TIME,
        CRP_TAG_TIMEOUT,
        CRP_TAG_CODEPAGE,
        CRP_TAG_PRINTFLAG
    };
}
