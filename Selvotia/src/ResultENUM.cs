namespace Selvotia
{
    /// <summary>
    /// نتیجه پرداخت
    /// </summary>
    public enum PaymentResult
    {
        /// <summary>
        /// تراکنش مالی با موفقیت انجام شد
        /// </summary>
        Successful = 1,

        /// <summary>
        /// Action code 0 with reason code 1.
        /// </summary>
        TimeoutInReciveData = 2,

        /// <summary>
        /// خطا در بسته ی ارسالی به دستگاه
        /// </summary>
        InvalidData = 3,

        /// <summary>
        /// انصراف کاربر
        /// </summary>
        CustomerCancelation = 4,

        /// <summary>
        /// عدم وجود کارت در دستگاه
        /// </summary>
        TimeoutWhileWaitingToSwipeCard = 5,

        /// <summary>
        /// خطای سوئیچ
        /// </summary>
        SwitchError = 6
    }

    /// <summary>
    /// نتیجه ی ارسال اطلاعات
    /// </summary>
    public enum SendingResult
    {
        /// <summary>
        /// ارسال اطلاعات به صورت موفقیت آمیز انجام شد
        /// </summary>
        Successful = 1,

        /// <summary>
        /// اطلاعات نادرست هستند
        /// </summary>
        InvalidData = 2,

        /// <summary>
        /// عدم برقراری ارتباف با دستگاه
        /// </summary>
        ConnectionError = 3
    }
}
