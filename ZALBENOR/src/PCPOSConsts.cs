/*
 * Holds the shared constants for a PC-POS message protocol: the serial framing bytes, the message
 * version, a default MAC, two-character transaction codes and the fixed widths of message fields.
 * Every member is static and writable, so a value changed at runtime is seen by all code that
 * reads it afterwards.
 */
namespace ZALBENOR
{
    public static class PCPOSConsts
    {
        /// <summary>
        /// The header and footer bytes mark where a serial message starts and where it ends.
        /// </summary>
        public static byte SERIALPOS_SNDRCV_HEADER = 0x02;
        public static byte SERIALPOS_SNDRCV_FOOTER = 0x03;
        // PCPos业务命令
        public static string PCPOS_MSG_VER = "300";
        //默认UMAC码值，当需要验证UMAC时，可以更改。
        public static string PCPOS_DEFAULT_MAC = "                ";
        //1、消费消费类交易，过程为先进行认证、再进行消费、然后再进行结算，此类业务结算允许进行取消和冲正。
        public static string PCPOS_TRANS_TRCOD = "01";
        //2、查询余额交易命令
        public static string PCPOS_GET_BALANCE_TRCOD = "02";
        //3.1 查询参考号流水
        public static string PCPOS_QUERY_REFNO_TRCOD = "03";
        //3.2 查询小票流水
        public static string PCPOS_QUERY_FISHNO_TRCOD = "04";
        //3.3 查询最后一笔
        public static string PCPOS_QUERY_LAST_TRCOD = "05";

        /// <summary>
        /// These are fixed field widths. The transaction-code width of 2 fits the codes above, such
        /// as "01" for a purchase.
        /// </summary>
        public static int PCPOS_TRANSCODE_LEN = 2;
        public static int PCPOS_TERMINAL_LEN = 8;
        public static int PCPOS_MERCHANT_LEN = 9;
        public static int PCPOS_BILLNO_LEN = 20;
        public static int PCPOS_FISHSEQ_LEN = 2;
        public static int PCPOS_BILLLEN_LEN = 2;
        public static int PCPOS_AMOUNT_LEN = 12;
        public static int PCPOS_DATE_LEN = 8;
        public static int PCPOS_TIME_LEN = 6;
        public static int PCPOS_TRACENO_LEN = 6;
        public static int PCPOS_REFNO_LEN = 12;
        public static int PCPOS_CARDNO_LEN = 19;
        public static int PCPOS_MACNO_LEN = 12;
        public static int PCPOS_POSRES_LEN = 2;
        public static int PCPOS_SWITCHRES_LEN = 2;
        public static int PCPOS_RESERVE1_LEN = 2;

        public static int START_LEN = 4;
    }
}
