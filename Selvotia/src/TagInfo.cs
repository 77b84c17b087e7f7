/*
 * Keeps the two-way table between tag names and their two-byte wire codes. The static constructor
 * fills Tags once, before first use. GetTitleOf decodes tags read from the terminal for InfoBlock
 * and ResponsePaymentInfo, and GetValueOf encodes them for InfoBlock.GetBytes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Selvotia
{
    class TagInfo
    {
        public EnumTags Title { get; set; }
        public byte[] Value { get; set; }

        public TagInfo(EnumTags title, byte[] value)
        {
            Title = title;
            Value = value;
        }
    }

     static class SelvotiaTAGs
    {
        /// <summary>
        /// Lookups scan this list in order and take the first match, so a later entry with a
        /// repeated name or code is never found.
        /// </summary>
        public static List<TagInfo> Tags;
        static SelvotiaTAGs()
        {
            Tags = new List<TagInfo>();
            // Every code ends in 0xCF, so the first byte alone tells the tags apart. A pair that
            // is not listed, such as 0x0E 0xCF, makes GetTitleOf throw.
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_BILL_ID, new byte[] { 0x1, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_AMOUNT, new byte[] { 0x2, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_TERMINALID, new byte[] { 0x3, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_CUSTOMER_ACCOUNT, new byte[] { 0x4, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_SERAIL_NUMBER, new byte[] { 0x5, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_BATCH_NUMBER, new byte[] { 0x6, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_RESPONSE_CODE, new byte[] { 0x7, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_CUSTOMER_PAN, new byte[] { 0x8, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_CUSTOMER_NAME, new byte[] { 0x9, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_TRANSACTION_TYPE, new byte[] { 0xa, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_EXTRA_DATA, new byte[] { 0xb, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_ORIGINAL_AMOUNT, new byte[] { 0xc, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_DATA_TIME, new byte[] { 0xd, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_TIMEOUT, new byte[] { 0xf, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_CODEPAGE, new byte[] { 0x10, 0xcf }));
            Tags.Add(new TagInfo(EnumTags.CRP_TAG_PRINTFLAG, new byte[] { 0x11, 0xcf }));
        }
        /// <summary>
        /// Matches on the first two bytes of value only. An unknown pair throws "Invalid Value!",
        /// and that exception leaves ResponsePaymentInfo's constructor, so no response object is
        /// built.
        /// </summary>
        public static EnumTags GetTitleOf(byte[] value)
        {
            if (Tags == null)
            {
                throw new System.Exception("List Is Empty!");
            }
            var tagInfo = Tags.Where(tag => tag.Value[0] == value[0] && tag.Value[1] == value[1]);
            if (tagInfo.Count() == 0)
            {
                throw new System.Exception("Invalid Value!");
            }
            return tagInfo.First().Title;
        }
        /// <summary>
        /// Returns the array stored in the table itself, so changing the returned bytes changes the
        /// table.
        /// </summary>
        public static byte[] GetValueOf(EnumTags title)
        {
            if (Tags == null)
            {
                throw new System.Exception("List Is Empty!");
            }
            var tagInfo = Tags.Where(tag => tag.Title == title);
            if (tagInfo.Count() == 0)
            {
                throw new System.Exception("Invalid Title!");
            }
            return tagInfo.First().Value;
        }
    }
}
