/*
 * Tests PCPOS purchases over COM1, which TerminalLink connects to the "nortalia" terminal, to
 * nothing when given null, or to a shell script passed to Answering. Each call returns a
 * CommandResult and fills a TransactionResult whose fields are named after numbered message
 * fields.
 */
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
                // 25000 is approved with action code 0, a six-digit trace number, and a reference
                // number that begins with the amount padded to six digits, 025000.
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
                // 90000000 is declined, giving NOK and action code 51.
                Assert.Equal(CommandResult.NOK, new PCPOS(COMPort.COM1).SendPurchaseCommand(90000000, out result));
                Assert.Equal(51, result.P39_ActionCode);
            }
        }

        [Fact]
        public void AReplyWithoutAnActionCodeIsNotOkAndCarriesNoNumbersOfTheSaleBefore()
        {
            // PING answered with a version, a sale answered with numbers and code 00, PING again,
            // then a sale answered with its trace number only.
            const string ping = "printf '\\020\\00200160001071900041.00\\003\\020'; ";
            // The script discards each request by its byte count with head -c, prints a fixed
            // framed reply, and sleeps 600 to keep the link open after the last reply.
            using (TerminalLink.Answering("head -c 26 >/dev/null; " + ping + "head -c 55 >/dev/null; "
                + "printf '\\020\\0020048000300110006000123003700120250000001230039000200\\003\\020'; head -c 31 >/dev/null; " + ping
                + "head -c 55 >/dev/null; printf '\\020\\0020018000100110006000124\\003\\020'; sleep 600"))
            {
                var pos = new PCPOS(COMPort.COM1);
                TransactionResult result;
                // The first sale is Ok, and its reference number is read from the reply.
                Assert.Equal(CommandResult.Ok, pos.SendPurchaseCommand(25000, out result));
                Assert.Equal("025000000123", result.P37_RetrievalReferenceNumber);
                // The second reply has no action code, so the sale is NOK.
                Assert.Equal(CommandResult.NOK, pos.SendPurchaseCommand(25000, out result));
                // Null shows that the first sale's reference number is not carried over into the
                // new result.
                Assert.Null(result.P37_RetrievalReferenceNumber);
            }
        }

        [Fact]
        public void PurchaseWithNoTerminalAnsweringIsASerialPortError()
        {
            using (new TerminalLink(null))
            {
                TransactionResult result;
                // With nothing answering on COM1, the call returns SerialPortError.
                Assert.Equal(CommandResult.SerialPortError, new PCPOS(COMPort.COM1).SendPurchaseCommand(25000, out result));
            }
        }
    }
}
