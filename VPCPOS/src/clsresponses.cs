/*
 * Holds the values of one response as a COM-visible object that implements the nested
 * _clsresponses dispatch interface. Most properties pass straight through to a public string
 * field. oldResponse instead stores a bool and exposes it as text. Unassigned strings are null,
 * and oldResponse reads as "False" until set.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;

namespace VPCPOS
{
    /// <summary>
    /// ClassId, InterfaceId and EventsId repeat the GUIDs on the class, its interface and this
    /// attribute, so they must change together.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComClass("23a58690-2288-455d-82ad-0782601673cb", "b82d1aa1-3470-49cf-853f-a3ba530a9bbc", "bf15a39a-e0fd-4560-aa1f-7d5595ffe110"), Guid("23a58690-2288-455d-82ad-0782601673cb")]
    public class clsresponses : clsresponses._clsresponses
    {
        // Fields
        public const string ClassId = "23a58690-2288-455d-82ad-0782601673cb";
        public const string EventsId = "bf15a39a-e0fd-4560-aa1f-7d5595ffe110";
        public const string InterfaceId = "b82d1aa1-3470-49cf-853f-a3ba530a9bbc";

        /// <summary>
        /// The fields are public, so they can be read or written without going through the
        /// properties.
        /// </summary>
        public string _Amount;
        public string _ApprovalCode;
        public string _BillPaidDate;
        public string _Datee;
        public string _AppResponseCode;
        public string _TerminalID;
        public bool _oldResponse;
        public string _PaymentCode;
        public string _PAN;
        public string _SystemTraceNumber;
        /// <summary>
        /// This field backs the property named Timee; the field and property names differ.
        /// </summary>
        public string _Time;
        public string _POSSerialNo;
        public VPCPOS.clsMessage.msgType _msgTyp;
        public string _SwitchResponseCode;
        public string _BankingAppName;
        /// <summary>
        /// _STAN and _SystemTraceNumber are separate fields, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public string _STAN;

        // Properties
        public string BankingAppName { get { return _BankingAppName; } set { _BankingAppName = value; } }
        public VPCPOS.clsMessage.msgType msgTyp { get { return _msgTyp; } set { _msgTyp = value; } }
        public string AppResponseCode { get { return _AppResponseCode; } set { _AppResponseCode = value; } }
        public string SwitchResponseCode { get { return _SwitchResponseCode; } set { _SwitchResponseCode = value; } }
        public string TerminalID { get { return _TerminalID; } set { _TerminalID = value; } }
        public string Amount { get { return _Amount; } set { _Amount = value; } }
        public string STAN { get { return _STAN; } set { _STAN = value; } }
        public string PAN { get { return _PAN; } set { _PAN = value; } }
        public string Timee { get { return _Time; } set { _Time = value; } }
        public string Datee { get { return _Datee; } set { _Datee = value; } }
        public string SystemTraceNumber { get { return _SystemTraceNumber; } set { _SystemTraceNumber = value; } }
        public string ApprovalCode { get { return _ApprovalCode; } set { _ApprovalCode = value; } }
        public string BillPaidDate { get { return _BillPaidDate; } set { _BillPaidDate = value; } }
        /// <summary>
        /// Conversions.ToString yields "True" or "False". The setter parses with
        /// Conversions.ToBoolean, which accepts those words and numeric text (nonzero becomes true)
        /// and throws InvalidCastException for any other text.
        /// </summary>
        public string oldResponse { get { return Conversions.ToString(_oldResponse); } set { _oldResponse = Conversions.ToBoolean(value); } }
        public string PaymentCode { get { return _PaymentCode; } set { _PaymentCode = value; } }
        public string POSSerialNo { get { return _POSSerialNo; } set { _POSSerialNo = value; } }

        // Nested Types
        [ComVisible(true), Guid("b82d1aa1-3470-49cf-853f-a3ba530a9bbc")]
        public interface _clsresponses
        {
            // Properties
            [DispId(6)]
            string Amount { [DispId(6)] get; [DispId(6)] set; }
            /// <summary>
            /// The DispId numbers, not this declaration order, decide how COM callers reach each
            /// member, so numbering and placement may differ freely.
            /// </summary>
            [DispId(12)]
            string ApprovalCode { [DispId(12)] get; [DispId(12)] set; }
            [DispId(13)]
            string BillPaidDate { [DispId(13)] get; [DispId(13)] set; }
            [DispId(10)]
            string Datee { [DispId(10)] get; [DispId(10)] set; }
            [DispId(3)]
            string AppResponseCode { [DispId(3)] get; [DispId(3)] set; }
            [DispId(5)]
            string TerminalID { [DispId(5)] get; [DispId(5)] set; }
            /// <summary>
            /// oldResponse is a string on the COM interface too, so COM callers go through the same
            /// text-to-bool conversion.
            /// </summary>
            [DispId(14)]
            string oldResponse { [DispId(14)] get; [DispId(14)] set; }
            [DispId(15)]
            string PaymentCode { [DispId(15)] get; [DispId(15)] set; }
            [DispId(8)]
            string PAN { [DispId(8)] get; [DispId(8)] set; }
            [DispId(16)]
            string POSSerialNo { [DispId(16)] get; [DispId(16)] set; }
            [DispId(2)]
            VPCPOS.clsMessage.msgType msgTyp { [DispId(2)] get; [DispId(2)] set; }
            [DispId(7)]
            string STAN { [DispId(7)] get; [DispId(7)] set; }
            [DispId(4)]
            string SwitchResponseCode { [DispId(4)] get; [DispId(4)] set; }
            [DispId(11)]
            string SystemTraceNumber { [DispId(11)] get; [DispId(11)] set; }
            [DispId(9)]
            string Timee { [DispId(9)] get; [DispId(9)] set; }
            [DispId(1)]
            string BankingAppName { [DispId(1)] get; [DispId(1)] set; }
        }
    }
}
