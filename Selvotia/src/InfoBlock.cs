/*
 * Holds one tag-length-value field of a terminal packet: a two-byte tag code, a length and the
 * value stored as one byte per character. A block is built from raw bytes or from a tag and a
 * string, and GetBytes writes it back out, using SelvotiaTAGs to look up the tag code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selvotia
{
    class InfoBlock
    {
        public EnumTags Tag { set; get; }
        public int Length { set; get; }
        public string Value { set; get; }

        /// <summary>
        /// Expects at least the tag and length bytes. The value is taken from all the remaining
        /// bytes, not from Length bytes, so callers must pass exactly one block.
        /// </summary>
        public InfoBlock(List<byte> rawBytes)
        {
            Tag = GetTag(rawBytes.GetRange(0, 2).ToArray());
            // Extra data has two length bytes, high byte first; every other tag has one.
            if (Tag == EnumTags.CRP_TAG_EXTRA_DATA)
            {
                Length = rawBytes[2] << 8 | rawBytes[3];
                Value = new string(rawBytes.GetRange(4, rawBytes.Count - 4).Select(b => (char)b).ToArray());
            }
            else
            {
                Length = rawBytes[2];
                Value = new string(rawBytes.GetRange(3, rawBytes.Count - 3).Select(b => (char)b).ToArray());
            }
        }

        /// <summary>
        /// Values longer than MaxBlockInfoValueLen (100) are cut to their first 100 characters, so
        /// Length always fits the single length byte that GetBytes writes.
        /// </summary>
        public InfoBlock(EnumTags tag, string value)
        {
            Tag = tag;
            if (value.Length <= Constants.MaxBlockInfoValueLen)
            {
                Length = value.Length;
                Value = value;
            }
            else
            {
                Length = Constants.MaxBlockInfoValueLen;
                Value = value.Substring(0, Constants.MaxBlockInfoValueLen);
            }
        }

        public static EnumTags GetTag(byte[] tagBytes)
        {
            return SelvotiaTAGs.GetTitleOf(tagBytes);
        }

        public byte[] GetBytes()
        {
            var result = new List<byte>();
            var tagBytes = SelvotiaTAGs.GetValueOf(Tag);

            result.Add(tagBytes[0]);
            result.Add(tagBytes[1]);
            result.Add((byte)Length);
            foreach (var item in Value)
            {
                // Each char is narrowed to its low byte, so only characters up to 255 keep their
                // value.
                result.Add((byte)item);
            }

            return result.ToArray();
        }
    }
}
