/*
 * Carries what SendPurchaseCommand takes from a reply; its nullable fields are cleared when the
 * device reports codes -100 to -105.
 */
using System;
using System.Runtime.InteropServices;

namespace Nortalia
{
    [ComVisible(true)]
    public class TransactionResult
    {
        public DateTime? P12_LocalTransactionDateAndTime;
        public string P11_SystemTraceAuditNumber;
        public string P37_RetrievalReferenceNumber;
        public int? P39_ActionCode;
        public string Version;
        public transType? Type;
        public string amount;
        public string score;
        public string PAN;
    }
}
