/*
 * Converts hexadecimal text into byte arrays. StringToByteArray checks the requested range,
 * validates the substring with IsHexString (one IsHexChar test per character), and pads an
 * odd-length substring with a leading zero. It then turns each digit pair into a byte using the
 * shared HexBase table, which the static constructor fills once. If asked, it reverses the result
 * with ReverseArray.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WincePda.Chinese.BluetoothManager
{
    // Hex text and byte arrays; moved out of FrmMainBT.cs so the screens that use it (the
    // Bluetooth screens and Mifare_Desfire_File) build it once, with parts/Common.props.
    public static class ByteHexConvertUtility
    {
        /// <summary>
        /// Every character IsHexChar accepts has a key here, so lookups during conversion cannot
        /// miss once validation has passed.
        /// </summary>
        private static Dictionary<char, int> hexBase;
        static ByteHexConvertUtility()
        {
            hexBase = new Dictionary<char, int>();
            hexBase.Add('0', 0);
            hexBase.Add('1', 1);
            hexBase.Add('2', 2);
            hexBase.Add('3', 3);
            hexBase.Add('4', 4);
            hexBase.Add('5', 5);
            hexBase.Add('6', 6);
            hexBase.Add('7', 7);
            hexBase.Add('8', 8);
            hexBase.Add('9', 9);
            hexBase.Add('A', 10);
            hexBase.Add('B', 11);
            hexBase.Add('C', 12);
            hexBase.Add('D', 13);
            hexBase.Add('E', 14);
            hexBase.Add('F', 15);
            hexBase.Add('a', 10);
            hexBase.Add('b', 11);
            hexBase.Add('c', 12);
            hexBase.Add('d', 13);
            hexBase.Add('e', 14);
            hexBase.Add('f', 15);
        }
        /// <summary>
        /// Returns the shared dictionary itself, so entries a caller adds or removes affect every
        /// later conversion.
        /// </summary>
        public static Dictionary<char, int> HexBase
        {
            get
            {
                return hexBase;
            }
        }

        public static byte[] StringToByteArray(string hexString, int start, int length, bool reverse)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                throw new NullReferenceException("字符串为空!");
            }
            // Start must index inside the string, and start plus length must not run past its end;
            // an empty string is rejected before these checks.
            if (start < 0 || start >= hexString.Length)
            {
                throw new IndexOutOfRangeException("转换的起始位置超出索引边界!");
            }
            if (length <= 0 || start + length > hexString.Length)
            {
                throw new IndexOutOfRangeException("转换长度错误!");
            }

            string str = hexString.Substring(start,length);
            StringBuilder stringBuilder = new StringBuilder(str);
            if (!IsHexString(stringBuilder.ToString()))
            {
                throw new InvalidOperationException("字符串转换失败,不符合16进制字符串!");
            }
            // Odd-length input is left-padded: "ABC" becomes "0ABC", giving {0x0A, 0xBC} rather
            // than dropping a digit.
            if (stringBuilder.ToString().Length % 2 != 0)
            {
                stringBuilder.Insert(0, "0");
            }
            string padded = stringBuilder.ToString();
            byte[] result = new byte[stringBuilder.Length / 2];
            for (int i = 0; i < padded.Length; i += 2)
            {
                // High digit times 16 plus low digit: "3F" gives 3*16+15 = 63.
                byte value = (byte)(ByteHexConvertUtility.HexBase[padded[i]] * 16 + ByteHexConvertUtility.HexBase[padded[i + 1]]);
                result[i / 2] = value;
            }
            // Reversing swaps byte order, turning {0x0A, 0xBC} into {0xBC, 0x0A}.
            if (reverse)
            {
                result = ByteHexConvertUtility.ReverseArray<byte>(result);
            }
            return result;
        }

        /// <summary>
        /// Swaps in place and returns the same array; with an odd length, the middle element is
        /// swapped with itself when i equals j.
        /// </summary>
        public static T[] ReverseArray<T>(T[] data)
        {
            if (data == null) return null;

            T temp = default(T);
            for (int i = 0, j = data.Length - 1; i <= j; i++, j--)
            {
                temp = data[i];
                data[i] = data[j];
                data[j] = temp;
            }
            return data;
        }

        public static bool IsHexString(string hexString)
        {
            foreach (char c in hexString)
            {
                if (!ByteHexConvertUtility.IsHexChar(c))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts only ASCII digits and the letters A-F in either case.
        /// </summary>
        public static bool IsHexChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            if (c >= 'A' && c <= 'F')
            {
                return true;
            }
            if (c >= 'a' && c <= 'f')
            {
                return true;
            }
            return false;
        }
    }
}
