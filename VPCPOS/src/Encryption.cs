/*
 * Encrypts one 8-byte block from src under an 8-byte key and writes the 8-byte result to dst. It
 * works as a DES-style Feistel network. The first loop spreads the data bits into two 32-bit
 * halves and gathers 56 key bits into two 28-bit registers. Sixteen rounds then each make eight
 * table lookups and rotate the key registers. The last loop merges the halves back into bytes. All
 * state is local, and src is read completely before dst is written, so src and dst may be the same
 * array.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Threading;

namespace VPCPOS
{
    public class Encryption
    {
        // Methods
        public static void stdDES(byte[] dst, byte[] src, byte[] key)
        {
            long left, right, keyC, keyD;
            int index;
            int count;
            long temp;
            // Indexed by a 6-bit value; each of the eight lookups keeps only the bits its own mask
            // selects, so one table serves all of them.
            long[] table = new long[] {
                3638090684L, 3610759617L, 2332324929L, 900326142L, 342791520L, 2319584507L, 4177243935L, 3350519056L,
                2056758423L, 1291647516L, 1164630662L, 4207349993L, 3844164079L, 864886788L, 508920049L, 3762958141L,
                2265599520L, 683580447L, 1960174393L, 2185280768L, 1788980163L, 1062593192L, 2938066620L, 1371214287L,
                3086746462L, 3758294960L, 144946251L, 1064856935L, 160857276L, 1173060423L, 4083693922L, 2618607314L,
                373631810L, 2916798138L, 1492720316L, 2338895175L, 4205012569L, 1203734785L, 1729817513L, 818172587L,
                1228444641L, 1925277798L, 3083306356L, 3441322906L, 3067925660L, 2552412155L, 2310045251L, 2008516164L,
                2774988255L, 3526191811L, 2946106403L, 2008488892L, 2178679870L, 3364057876L, 2019922259L, 2943888509L,
                2349824160L, 221287919L, 2052090766L, 2219169296L, 1378069319L, 1917586484L, 1169118396L, 953940427L
            };

            left = right = keyC = keyD = 0L;

            // Initial permutation of the data block and permuted choice of the key
            count = 7;
            // Runs for count 7 down to 0, which is eight passes, with byte 7 read first. Because
            // of the left shifts, byte 0's bits end in the lowest position of each 8-bit lane.
            do
            {
                temp = src[count];
                // Data bit values 1, 4, 16 and 64 go to left and 2, 8, 32 and 128 go to right,
                // into lanes starting at bits 0, 8, 16 and 24.
                left = (left << 1) | (temp & 1L) | ((temp & 4L) << 6) | ((temp & 16L) << 12) | ((temp & 64L) << 18);
                right = (right << 1) | ((temp & 2L) >> 1) | ((temp & 8L) << 5) | ((temp & 32L) << 11) | ((temp & 128L) << 17);
                temp = key[count];
                // Key bit values 128, 64, 32 and 16 feed keyC, and 8, 4 and 2 feed keyD. Bit value
                // 1 is never read, so only 56 key bits take part.
                keyC = (keyC << 1) | ((temp & 128L) << 17) | ((temp & 64L) << 10) | ((temp & 32L) << 3) | ((temp & 16L) >> 4);
                keyD = (keyD << 1) | ((temp & 2L) << 19) | ((temp & 4L) << 10) | ((temp & 8L) << 1);
            }
            while (Interlocked.Decrement(ref count) >= 0);

            // keyC gathered 32 bits and keyD 24. The lowest four bits of keyC fill bits 0 to 3 of
            // keyD, and the shift leaves keyC with 28 bits.
            keyD |= keyC & 15L;
            keyC >>= 4;
            count = 24;
            // Rotates each half left by one before round 1, with bit 27 wrapping to bit 0. Bits
            // pushed above 27 stay in place, but no lookup or rotation reads past bit 27.
            keyC = (keyC << 1) | ((keyC >> 27) & 1L);
            keyD = (keyD << 1) | ((keyD >> 27) & 1L);

            // Sixteen rounds
            while (true)
            {
                // Each lookup XORs 6 bits of right with 6 key bits. The first lookup wraps bits
                // 27-31 with bit 0, the last wraps bits 0-4 with bit 31, and neighbouring lookups
                // overlap by two bits. XOR of all eight masked entries with left gives the new
                // right half.
                temp = (table[(((right >> 26) & 62L) | (right & 1L)) ^ (((keyC >> 6) & 32L) | ((keyC >> 13) & 16L) | ((keyC >> 1) & 8L) | ((keyC >> 25) & 4L) | ((keyC >> 22) & 2L) | ((keyC >> 14) & 1L))] & 8421890L) ^ left;
                temp ^= table[((right >> 23) & 63L) ^ (((keyC >> 20) & 32L) | ((keyC << 4) & 16L) | ((keyC >> 10) & 8L) | ((keyC >> 20) & 4L) | ((keyC >> 6) & 2L) | ((keyC >> 18) & 1L))] & 1074282512L;
                temp ^= table[((right >> 19) & 63L) ^ ((keyC & 32L) | ((keyC >> 5) & 16L) | ((keyC >> 13) & 8L) | ((keyC >> 22) & 4L) | ((keyC >> 1) & 2L) | ((keyC >> 20) & 1L))] & 67174660L;
                temp ^= table[((right >> 15) & 63L) ^ (((keyC >> 7) & 32L) | ((keyC >> 17) & 16L) | ((keyC << 2) & 8L) | ((keyC >> 6) & 4L) | ((keyC >> 14) & 2L) | ((keyC >> 26) & 1L))] & 2151682112L;
                // Lookups five to eight take their key bits from keyD; the first four take them
                // from keyC.
                temp ^= table[((right >> 11) & 63L) ^ (((keyD >> 10) & 32L) | (keyD & 16L) | ((keyD >> 22) & 8L) | ((keyD >> 17) & 4L) | ((keyD >> 8) & 2L) | ((keyD >> 1) & 1L))] & 553910400L;
                temp ^= table[((right >> 7) & 63L) ^ (((keyD >> 21) & 32L) | ((keyD >> 12) & 16L) | ((keyD >> 2) & 8L) | ((keyD >> 9) & 4L) | ((keyD >> 22) & 2L) | ((keyD >> 8) & 1L))] & 270540808L;
                temp ^= table[((right >> 3) & 63L) ^ (((keyD >> 7) & 32L) | ((keyD >> 3) & 16L) | ((keyD >> 14) & 8L) | ((keyD << 2) & 4L) | ((keyD >> 21) & 2L) | ((keyD >> 3) & 1L))] & 34604033L;
                temp ^= table[((right & 31L) | ((right >> 26) & 32L)) ^ (((keyD >> 19) & 32L) | ((keyD >> 6) & 16L) | ((keyD >> 11) & 8L) | ((keyD >> 4) & 4L) | ((keyD >> 19) & 2L) | ((keyD >> 27) & 1L))] & 134350880L;
                left = right;
                right = temp;

                // count runs 24, 22, 21 … 16, 14, 13 … 8, 6. The rotations after rounds 1 to 15
                // are 1, 2, 2, 2, 2, 2, 2, 1, 2, 2, 2, 2, 2, 2, 1. Together with the rotation
                // before round 1 they total 28, one full turn of each half.
                if ((count & 7) == 0)
                {
                    count -= 2;
                    keyC = (keyC << 1) | ((keyC >> 27) & 1L);
                    keyD = (keyD << 1) | ((keyD >> 27) & 1L);
                }
                else
                {
                    // count is 6 only after round 16, so the loop ends there without a further
                    // rotation.
                    if (count == 6)
                    {
                        break;
                    }
                    count -= 1;
                    keyC = (keyC << 2) | ((keyC >> 26) & 3L);
                    keyD = (keyD << 2) | ((keyD >> 26) & 3L);
                }
            }

            // Final permutation into the output block
            index = 0;
            count = 7;
            do
            {
                // Right's lane bits become output values 1, 4, 16 and 64, and left's become 2, 8,
                // 32 and 128, the opposite roles to the input spread. The shifts then bring the
                // next bit of each lane down for the next byte.
                dst[index] = (byte)((right & 1L) | ((right >> 6) & 4L) | ((right >> 12) & 16L) | ((right >> 18) & 64L) | ((left << 1) & 2L) | ((left >> 5) & 8L) | ((left >> 11) & 32L) | ((left >> 17) & 128L));
                index++;
                left >>= 1;
                right >>= 1;
            }
            while (Interlocked.Decrement(ref count) >= 0);
        }
    }
}
