/*
 * Converts between integers and byte arrays in a chosen byte order. It relies on BitConverter,
 * which always uses the machine's order, and _Order reverses the array when the requested order
 * differs from the machine's.
 */
using System;
using System.Text;

namespace LibIx.Commons
{
    /// <summary>
    /// バイト列変換
    /// </summary>
    public static class ByteUtil
    {
        /// <summary>バイトオーダー</summary>
        public enum Endian
        {
            Big,
            Little,
        }

        private static byte[] _Order(byte[] bytes, Endian endian)
        {
            // On a little-endian machine, Big gives true == true, so the bytes are reversed, while
            // Little is left as it is. The reversal is in place, so callers pass a fresh array.
            if ((endian == Endian.Big) == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        /// <summary>
        /// The bytes are copied first so that reversing never changes the caller's buffer.
        /// Array.Copy throws if offset + count exceeds the source length.
        /// </summary>
        private static byte[] _Slice(byte[] bytes, int offset, int count, Endian endian)
        {
            byte[] buf = new byte[count];
            Array.Copy(bytes, offset, buf, 0, count);
            return _Order(buf, endian);
        }

        public static byte[] GetBytes(int value, Endian endian) => _Order(BitConverter.GetBytes(value), endian);

        public static short BytesToShort(byte[] bytes, int offset, Endian endian) => BitConverter.ToInt16(_Slice(bytes, offset, 2, endian), 0);

        public static ushort BytesToUShort(byte[] bytes, int offset, Endian endian) => BitConverter.ToUInt16(_Slice(bytes, offset, 2, endian), 0);

        public static int BytesToInt(byte[] bytes, int offset, Endian endian) => BitConverter.ToInt32(_Slice(bytes, offset, 4, endian), 0);

        public static string BytesToUTF8(byte[] bytes, int offset, int count) => Encoding.UTF8.GetString(bytes, offset, count);
    }
}
