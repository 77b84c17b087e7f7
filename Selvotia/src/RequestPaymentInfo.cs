/*
 * Describes a purchase request for the card terminal and turns it into the packet that
 * SelvotiaPayment.Send writes to the serial port. The packet is three start bytes, then the bill
 * id, amount, timeout and print-flag blocks in that order, then three finish bytes.
 */
using System;
using System.Collections.Generic;

namespace Selvotia
{
    public class RequestPaymentInfo
    {
        public long FactorNumber { get; set; }
        public long Price { get; set; }
        public EnumPrint PrintType { get; set; }
        byte CodePage { get; set; }

        public RequestPaymentInfo(long price, long factorNumber)
        {
            FactorNumber = factorNumber;
            Price = price;
            PrintType = EnumPrint.Both;
            CodePage = 1;
        }
        public RequestPaymentInfo(long price, long factorNumber, EnumPrint printType)
        {
            FactorNumber = factorNumber;
            Price = price;
            PrintType = printType;
            CodePage = 1;
        }

        internal byte[] GetBytes()
        {
            var result = new List<byte>();

            //Header
            result.Add(Constants.PacketStartChar);
            result.Add(Constants.PacketStartChar);
            result.Add(Constants.PacketStartChar);

            //Factor Number
            var factorBlock = new InfoBlock(EnumTags.CRP_TAG_BILL_ID, FactorNumber.ToString());
            // Numbers travel as decimal text. A bill id of 12345 becomes a length byte of 5
            // followed by the five character bytes '1' to '5'.
            result.AddRange(factorBlock.GetBytes());

            //Price
            var priceBlock = new InfoBlock(EnumTags.CRP_TAG_AMOUNT, Price.ToString());
            result.AddRange(priceBlock.GetBytes());

            //TimeOut
            var timeOutBlock = new InfoBlock(EnumTags.CRP_TAG_TIMEOUT, "180");
            // The terminal timeout is always sent as the fixed text "180", whatever read timeout
            // the port uses.
            result.AddRange(timeOutBlock.GetBytes());

            //PrintFlag
            var printBlock = new InfoBlock(EnumTags.CRP_TAG_PRINTFLAG, Convert.ToInt16(PrintType).ToString());
            // The print flag is sent as the enum's number in text, so EnumPrint.None gives "3".
            result.AddRange(printBlock.GetBytes());

            //Footer
            result.Add(Constants.PacketFinishChar);
            result.Add(Constants.PacketFinishChar);
            result.Add(Constants.PacketFinishChar);

            return result.ToArray();
        }
    }
}
