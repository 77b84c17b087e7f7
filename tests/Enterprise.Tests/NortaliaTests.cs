using Nortalia;
using Xunit;

namespace Enterprise.Tests
{
    public class NortaliaTests
    {
        [Fact]
        public void PurchaseOfAnApprovedAmountReturnsOkWithTheTerminalsNumbers()
        {
            using (new TerminalLink("nortalia"))
            {
                TransactionResult result;
                Assert.Equal(CommandResult.Ok, new PCPOS(COMPort.COM1).SendPurchaseCommand(25000, out result));
                Assert.Equal(0, result.P39_ActionCode);
                Assert.Equal(6, result.P11_SystemTraceAuditNumber.Length);
                Assert.StartsWith("025000", result.P37_RetrievalReferenceNumber);
                Assert.NotNull(result.P12_LocalTransactionDateAndTime);
                Assert.Equal(transType.Bank, result.Type);
            }
        }

        [Fact]
        public void PurchaseOfADeclinedAmountReturnsNokWithTheActionCode()
        {
            using (new TerminalLink("nortalia"))
            {
                TransactionResult result;
                Assert.Equal(CommandResult.NOK, new PCPOS(COMPort.COM1).SendPurchaseCommand(90000000, out result));
                Assert.Equal(51, result.P39_ActionCode);
            }
        }

        [Fact]
        public void PurchaseWithNoTerminalAnsweringIsASerialPortError()
        {
            using (new TerminalLink(null))
            {
                TransactionResult result;
                Assert.Equal(CommandResult.SerialPortError, new PCPOS(COMPort.COM1).SendPurchaseCommand(25000, out result));
            }
        }
    }
}
