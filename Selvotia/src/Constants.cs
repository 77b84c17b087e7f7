namespace Selvotia
{
    /// <summary>
    /// Framing and limit values shared by request building, reply parsing and validation.
    /// </summary>
    class Constants
    {
        /// <summary>
        /// طول رشته ای که تگ ها را حمل می کنند
        /// </summary>
        public const int MaxBlockInfoValueLen = 100;

        /// <summary>
        /// سایز کمینه ی یک بسته ی دریافتی
        /// </summary>
        public const int MinRecivedPacketSize = 10;

        /// <summary>
        /// حداقل مبلغ مورد قبول
        /// </summary>
        public const int MinPriceValue = 1000;

        /// <summary>
        /// کاراکتر شروع یک بسته
        /// </summary>
        public const byte PacketStartChar = 0x40;

        /// <summary>
        /// کاراکتر پایان یک پاسخ
        /// </summary>
        public const byte PacketFinishChar = 0x40;
    }
}
