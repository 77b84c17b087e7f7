/*
 * Parses a packet received from the terminal into payment fields. The constructor keeps the raw
 * packet as text and skips the three start bytes. It then splits the rest into InfoBlocks by
 * reading tag, length and value in turn, and copies the known tags into properties. Empty values
 * and tags not listed in the switch are ignored. The two characters of the response code become
 * ActionCode and ReasonCode, which TranslateResponse maps to a PaymentResult.
 */
using System.Collections.Generic;

namespace Selvotia
{
    public class ResponsePaymentInfo
    {
        internal string Packet { get; set; }
        public long Price { get; set; }
        public string ReferenceNumber { get; set; }
        public string TerminalId { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public byte ActionCode { get; set; }
        public byte ReasonCode { get; set; }
        public string CustomerPan { get; set; }
        public string TransactionTime { get; set; }
        public PaymentResult Result { get; set; }

        public ResponsePaymentInfo(byte[] rawData)
        {
            // Packet keeps every byte, header and footer included, as one char per byte.
            Packet = ConvertBytesToString(rawData);
            var bytesWithoutHeader = GetBytesArray(rawData, 3);
            var blockList = SeparateData(bytesWithoutHeader);
            foreach (var block in blockList)
            {
                // An empty block is skipped, so its property keeps its default; Result stays 0
                // when no usable response code arrives.
                if (block.Value == string.Empty)
                {
                    continue;
                }
                switch (block.Tag)
                {
                    case EnumTags.CRP_TAG_AMOUNT:
                        // long.Parse throws on non-numeric or overflowing text, and the exception
                        // leaves the constructor and the DataReceived handler that called it.
                        Price = long.Parse(block.Value);
                        break;
                    case EnumTags.CRP_TAG_BILL_ID:
                        ReferenceNumber = block.Value;
                        break;
                    case EnumTags.CRP_TAG_SERAIL_NUMBER:
                        SerialNumber = block.Value;
                        break;
                    case EnumTags.CRP_TAG_DATA_TIME:
                        TransactionTime = block.Value;
                        break;
                    case EnumTags.CRP_TAG_TERMINALID:
                        TerminalId = block.Value;
                        break;
                    case EnumTags.CRP_TAG_CUSTOMER_PAN:
                        CustomerPan = block.Value;
                        break;
                    case EnumTags.CRP_TAG_BATCH_NUMBER:
                        BatchNumber = block.Value;
                        break;
                    case EnumTags.CRP_TAG_RESPONSE_CODE:
                        if (block.Value.Length < 2)
                        {
                            break;
                        }
                        // The characters are taken as raw byte values, not digits. Value bytes
                        // 0x01,0x00 give ActionCode 1 and ReasonCode 0, which is Successful.
                        ActionCode = (byte)block.Value[0];
                        ReasonCode = (byte)block.Value[1];
                        Result = TranslateResponse(ActionCode, ReasonCode);
                        break;
                    default:
                        break;
                }
            }
        }

        public override string ToString()
        {
            var result = "";
            result += "ReferenceNumber='" + ReferenceNumber + "';";
            result += "Price='" + Price + "';";
            result += "TerminalId='" + TerminalId + "';";
            result += "SerialNumber='" + SerialNumber + "';";
            result += "BatchNumber='" + BatchNumber + "';";
            result += "ActionCode='" + ActionCode + "';";
            result += "ReasonCode='" + ReasonCode + "';";
            result += "CustomerPan='" + CustomerPan + "';";
            result += "TransactionTime='" + TransactionTime + "';";
            result += "Result='" + Result + "';";

            return result;
        }

        /// <summary>
        /// Reads one block from the front, then recurses on the bytes after it, so the list comes
        /// back in packet order. Every tag is read here with a single length byte, and values
        /// longer than 100 characters are cut by InfoBlock. Example: 01 CF 03 '1' '2' '3' 40 40 40
        /// gives one BILL_ID block "123", and the remaining three bytes end the recursion. A tag
        /// code missing from SelvotiaTAGs throws from GetTitleOf.
        /// </summary>
        IEnumerable<InfoBlock> SeparateData(byte[] inData)
        {
            var list = new List<InfoBlock>();
            if (inData.Length <= 3)
            {
                return list;
            }
            if (inData[0] == Constants.PacketFinishChar && inData[1] == Constants.PacketFinishChar && inData[2] == Constants.PacketFinishChar)
            {
                return list;
            }

            var tag = SelvotiaTAGs.GetTitleOf(new[] { inData[0], inData[1] });
            int length = inData[2];
            // A block whose length runs past the data ends parsing, and the blocks read before it
            // are kept.
            if (length + 3 > inData.Length)
            {
                return list;
            }
            var value = string.Empty;
            for (int i = 0; i < length; i++)
            {
                value += (char)inData[i + 3];
            }

            var infoBlock = new InfoBlock(tag, value);
            list.Add(infoBlock);

            var newData = GetBytesArray(inData, length + 3);
            list.AddRange(SeparateData(newData));

            return list;
        }
        /// <summary>
        /// Action 0 with reasons 1 to 4 gives the listed failures, and action 1 with reason 0 gives
        /// Successful. Every other pair, such as action 0 with reason 0 or 5, falls through to
        /// SwitchError.
        /// </summary>
        PaymentResult TranslateResponse(byte actionCode, byte reasonCode)
        {
            if (actionCode == 0)
            {
                switch (reasonCode)
                {
                    case 1:
                        return PaymentResult.TimeoutInReciveData;
                    case 2:
                        return PaymentResult.InvalidData;
                    case 3:
                        return PaymentResult.CustomerCancelation;
                    case 4:
                        return PaymentResult.TimeoutWhileWaitingToSwipeCard;
                    default:
                        break;
                }
            }
            else if (actionCode == 1 && reasonCode == 0)
            {
                return PaymentResult.Successful;
            }
            return PaymentResult.SwitchError;
        }
        /// <summary>
        /// Copies from startIndex to the end. When startIndex equals the array length, the result
        /// is an empty array.
        /// </summary>
        byte[] GetBytesArray(byte[] inArray, int startIndex)
        {
            return GetBytesArray(inArray, startIndex, inArray.Length - 1);
        }
        /// <summary>
        /// endIndex is inclusive and is clamped to the last index.
        /// </summary>
        byte[] GetBytesArray(byte[] inArray, int startIndex, int endIndex)
        {
            if (endIndex >= inArray.Length) endIndex = inArray.Length - 1;
            var result = new byte[endIndex - startIndex + 1];
            for (int i = startIndex; i <= endIndex; i++)
            {
                result[i - startIndex] = inArray[i];
            }
            return result;
        }
        string ConvertBytesToString(byte[] inArray)
        {
            var result = "";
            for (int i = 0; i < inArray.Length; i++)
            {
                result += (char)inArray[i];
            }
            return result;
        }
    }
}
