/*
 * Converts hexadecimal text into byte arrays, with helpers that validate hex characters and
 * reverse arrays in place. StringToByteArray cuts the requested slice, validates it, left-pads odd
 * lengths with a zero, decodes digit pairs through the shared lookup table and can reverse the
 * result.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace GprsSet
{
    /// <summary>
    /// byte和16进制值之间的转换工具。
    /// </summary>
    public static class ByteHexConvertUtility
    {
        /// <summary>
        /// Maps both upper- and lower-case hex digits to their values. It is filled once by the
        /// static constructor and exposed as HexBase, which hands out this same instance.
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
        public static Dictionary<char, int> HexBase
        {
            get { return ByteHexConvertUtility.hexBase; }
        }

        /// <summary>
        /// 将字符串数据转化为byte数组
        /// </summary>
        /// <param name="hexString">待转换的字符串</param>
        /// <param name="start">起始位置</param>
        /// <param name="length">需要处理的长度。如果单位刚好没有对齐，则会增加一个0。</param>
        /// <param name="reverse">是否反转</param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string hexString, int start, int length, bool reverse)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                throw new NullReferenceException("Empty!");
            }
            if (start < 0 || start >= hexString.Length)
            {
                throw new IndexOutOfRangeException("Start position is out of the index border!");
            }
            if (length <= 0 || start + length > hexString.Length)
            {
                throw new IndexOutOfRangeException("Length error!");
            }

            // Only the slice is validated and decoded; characters outside start to start + length
            // are ignored.
            string s = hexString.Substring(start, length);
            StringBuilder sb = new StringBuilder(s);
            if (!IsHexString(sb.ToString()))
            {
                throw new System.InvalidOperationException("Error!");
            }
            // Odd lengths gain a leading zero: "ABC" becomes "0ABC" and decodes to { 0x0A, 0xBC },
            // and with reverse set this becomes { 0xBC, 0x0A }.
            if (sb.ToString().Length%2!=0)
            {
                sb.Insert(0, "0");
            }
            
            byte[] result = new byte[sb.Length / 2];
            for (int i = 0; i < sb.Length; )
            {
                // High digit times 16 plus low digit; the even length guaranteed above keeps i + 1
                // inside the builder.
                byte result1 = (byte)((HexBase[sb[i]]) * 16 + (HexBase[sb[i + 1]]));
                result[i / 2] = (result1);
                i += 2;
            }

            if (reverse)
            {
                result = ReverseArray(result);
            }
            return result;
        }

        /// <summary>
        /// 将数组反序
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T[] ReverseArray<T>(T[] data)
        {
            // Reverses in place and returns the same array; because the loop runs while from <=
            // to, the middle element of an odd-length array swaps with itself.
            if (data == null)
            {
                return null;
            }

            T t;
            for (int from = 0, to = data.Length - 1; from <= to; from++, to--)
            {
                t = data[from];
                data[from] = data[to];
                data[to] = t;
            }
            return data;
        }

        /// <summary>
        /// 判断一个字符串是否是16进制类型的字符串
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static bool IsHexString(string hexString)
        {
            // An empty string passes, since no character fails the test.
            foreach (char c in hexString)
            {
                if (!IsHexChar(c))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 判断一个字符是否是16进制的字符
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsHexChar(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            else if (c >= 'A' && c <= 'F')
            {
                return true;
            }
            else if (c >= 'a' && c <= 'f')
            {
                return true;
            }

            return false;
        }
    }
}
