/*
 * Carries the values of one request as a COM-visible object that implements the nested
 * _clsrequests dispatch interface. Each property only reads or writes its public backing field,
 * with no checks or conversion. Strings stay null, bankId stays 0 and MultiAccEnable stays false
 * until assigned.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;

namespace VPCPOS
{
    /// <summary>
    /// The ClassId, InterfaceId and EventsId constants repeat the GUIDs given here and on the
    /// interface, so they must be changed together for the COM identities to stay consistent.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComClass("c4dab660-71c7-449e-8d03-175cca1f26b9", "58313137-d263-4895-9148-b5f76927bfec", "aab0658f-e822-424f-ba73-448477e672fa"), Guid("c4dab660-71c7-449e-8d03-175cca1f26b9")]
    public class clsrequests : clsrequests._clsrequests
    {
        // Fields
        public const string ClassId = "c4dab660-71c7-449e-8d03-175cca1f26b9";
        public const string EventsId = "aab0658f-e822-424f-ba73-448477e672fa";
        public const string InterfaceId = "58313137-d263-4895-9148-b5f76927bfec";

        /// <summary>
        /// The backing fields are public, so code can write them directly instead of through the
        /// properties; both routes change the same value.
        /// </summary>
        public string _amount;
        public string _billID;
        public int _bankId;
        public string _paymentID;
        public string _printStr;
        public string _spAccountNo;
        public string _spAmount;
        public string _spPaymentID;
        public string _spServiceID;
        public string _terminalID;
        public VPCPOS.clsMessage.msgType _msgTyp;
        public bool _MultiAccEnable;
        public string _MultiAccData;

        // Properties
        public VPCPOS.clsMessage.msgType msgTyp { get { return _msgTyp; } set { _msgTyp = value; } }
        public string terminalID { get { return _terminalID; } set { _terminalID = value; } }
        public string amount { get { return _amount; } set { _amount = value; } }
        public string printStr { get { return _printStr; } set { _printStr = value; } }
        public string billID { get { return _billID; } set { _billID = value; } }
        public string paymentID { get { return _paymentID; } set { _paymentID = value; } }
        public string spServiceID { get { return _spServiceID; } set { _spServiceID = value; } }
        public string spPaymentID { get { return _spPaymentID; } set { _spPaymentID = value; } }
        public string spAccountNo { get { return _spAccountNo; } set { _spAccountNo = value; } }
        public string spAmount { get { return _spAmount; } set { _spAmount = value; } }
        public int bankId { get { return _bankId; } set { _bankId = value; } }
        public bool MultiAccEnable { get { return _MultiAccEnable; } set { _MultiAccEnable = value; } }
        public string MultiAccData { get { return _MultiAccData; } set { _MultiAccData = value; } }

        // Nested Types
        [ComVisible(true), Guid("58313137-d263-4895-9148-b5f76927bfec")]
        public interface _clsrequests
        {
            // Properties
            [DispId(11)]
            int bankId { [DispId(11)] get; [DispId(11)] set; }
            /// <summary>
            /// COM dispatch calls address these members by their DispId numbers, not by declaration
            /// order. Changing a number breaks clients that were built against the old one.
            /// </summary>
            [DispId(3)]
            string amount { [DispId(3)] get; [DispId(3)] set; }
            [DispId(5)]
            string billID { [DispId(5)] get; [DispId(5)] set; }
            [DispId(1)]
            VPCPOS.clsMessage.msgType msgTyp { [DispId(1)] get; [DispId(1)] set; }
            [DispId(13)]
            string MultiAccData { [DispId(13)] get; [DispId(13)] set; }
            [DispId(12)]
            bool MultiAccEnable { [DispId(12)] get; [DispId(12)] set; }
            [DispId(6)]
            string paymentID { [DispId(6)] get; [DispId(6)] set; }
            [DispId(4)]
            string printStr { [DispId(4)] get; [DispId(4)] set; }
            [DispId(9)]
            string spAccountNo { [DispId(9)] get; [DispId(9)] set; }
            [DispId(10)]
            string spAmount { [DispId(10)] get; [DispId(10)] set; }
            [DispId(8)]
            string spPaymentID { [DispId(8)] get; [DispId(8)] set; }
            [DispId(7)]
            string spServiceID { [DispId(7)] get; [DispId(7)] set; }
            [DispId(2)]
            string terminalID { [DispId(2)] get; [DispId(2)] set; }
        }
    }
}
