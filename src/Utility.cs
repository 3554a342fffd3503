/*
 * Static helpers for WinForms controls, delegate invocation, and byte conversions for device data:
 * ASCII strings, MAC and IPv4 addresses, big-endian integers and hex text. The methods keep no
 * state and do not call one another. The byte-to-address conversions return a fixed fallback on a
 * wrong length, while the text-to-byte ones throw or report failure through a bool.
 */
namespace MK9_System_Manager.Common
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using System.Net;
    using System.Text;

    using MK9_System_Manager.Common;

    class Utility
    {
        /// <summary>
        /// Control配下より指定された型のControlのリストを作成する
        /// </summary>
        /// <param name="parent">親</param>
        /// <param name="typeFind">探す型</param>
        /// <returns>リスト</returns>
        public static IEnumerable<Control> GetSelfAndChildren(Control parent, Type typeFind)
        {
            // Walks depth-first, adding each matching child before its descendants; parent itself
            // is never added, and only an exact type match counts, not a subclass.
            List<Control> list = new List<Control>();
            foreach (Control ctl in parent.Controls)
            {
                if (ctl.GetType() == typeFind)
                {
                    list.Add(ctl);
                }
                list.AddRange(GetSelfAndChildren(ctl, typeFind));
            }
            return list;
        }

        /// <summary>
        /// コントロールのダブルバッファリングを有効にする
        /// </summary>
        /// <param name="control"></param>
        public static void EnableDoubleBuffering(Control control)
        {
            // DoubleBuffered is protected on Control, so it is set by reflection on the control's
            // runtime type with NonPublic binding.
            control.GetType().InvokeMember("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, control, new object[] { true });
        }

        /// <summary>
        /// 指定したデリゲートのメソッド実行
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        public static void RunSafe(Delegate source, params object[] args)
        {
            // DynamicInvoke wraps exceptions thrown by the target in TargetInvocationException,
            // which is rethrown below; only a null delegate or an argument count or type mismatch
            // is written to the console and swallowed.
            try
            {
                // デリゲートがないとき
                if (source == null)
                {
                    Console.WriteLine("デリゲートが未設定です。");
                    return;
                }

                // デリゲートからメソッドを実行する
                source.DynamicInvoke(args);
            }
            catch (Exception ex)
            {
                // エラー以外の例外のとき
                if (!(ex is ArgumentException || ex is TargetParameterCountException))
                {
                    // エラー以外の例外は外に出す
                    throw;
                }

                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 文字列をASCIIバイト列に変換（固定長は文字列より長い時はNULLで埋める）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] StringToAscii(string data, int length = -1)
        {
            // A negative length (the default) sizes the result to the string; otherwise it is
            // exactly length bytes, truncated or zero-padded: ("AB", 4) gives 41 42 00 00. Each
            // char keeps only its low 8 bits.
            byte[] retValue = (length < 0) ? new byte[data.Length] : new byte[length];

            if (length < 0)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    retValue[i] = (byte)data[i];
                }
            }
            else
            {
                for (int i = 0; i < length; i++)
                {
                    if (i < data.Length)
                    {
                        retValue[i] = (byte)data[i];
                    }
                    else
                    {
                        retValue[i] = (byte)0x00; // ヌル
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// ASCIIバイト列を文字列に変換
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string AsciiToString(byte[] data)
        {
            string retValue = "";

            for (int i = 0; i < data.Length; i++)
            {
                // Each byte maps to the char with the same code, zeros included, so {0x41, 0x00}
                // yields a two-character string.
                retValue = retValue + ((char)data[i]).ToString();
            }

            return retValue;
        }

        /// <summary>
        /// ASCIIバイト列を文字列に変換(ヌルを含んだらそこまで)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string AsciiToStringIgnoreNull(byte[] data)
        {
            string retValue = "";

            for (int i = 0; i < data.Length; i++)
            {
                // Stops at the first zero: {0x41, 0x00, 0x42} gives "A"; with no zero the whole
                // array is converted.
                if (data[i] == 0x00)
                {
                    break;
                }

                retValue = retValue + ((char)data[i]).ToString();
            }

            return retValue;
        }

        /// <summary>
        /// MACアドレスを文字列にして返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetMacAddress(byte[] data)
        {
            int macLen = 6;

            string retMacAddress = "";

            // 長さがおかしかったら
            if (data.Length != macLen)
            {
                // Any length other than 6 returns this fixed text instead of throwing.
                return "00:00:00:00:00:00";
            }

            for (int i = 0; i < macLen; i++)
            {
                // Each byte becomes two uppercase hex digits and a colon, 0x0A giving 0A:; the
                // Substring below drops the final colon.
                retMacAddress = retMacAddress + String.Format("{0,0:X2}", data[i]) + ":";
            }

            return retMacAddress.Substring(0, retMacAddress.Length - 1);
        }

        public static byte[] GetMacAddress(string data)
        {
            int macLen = 6;

            byte[] output = new byte[macLen];

            // Fewer than six parts throws IndexOutOfRangeException and a non-hex part throws
            // FormatException; parts after the sixth are ignored.
            string[] dataTmp = data.Split(':');

            for (int i = 0; i < macLen; i++)
            {
                output[i] = Convert.ToByte(dataTmp[i], 16);
            }

            return output;
        }

        /// <summary>
        /// IPアドレスを返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static IPAddress GetIPAddress(byte[] data)
        {
            int ipLen = 4;

            string retIPAddress = "";

            // 長さがおかしかったら
            if (data.Length != ipLen)
            {
                // Any length other than 4 returns the loopback address rather than throwing.
                return IPAddress.Parse("127.0.0.1");
            }

            for (int i = 0; i < ipLen; i++)
            {
                retIPAddress = retIPAddress + String.Format("{0}", data[i]) + ".";
            }

            return IPAddress.Parse(retIPAddress.Substring(0, retIPAddress.Length - 1));
        }

        public static bool GetIPAddress(string data, out byte[] ipAddress)
        {
            bool ret = false;
            ipAddress = null;

            try
            {
                int ipLen = 4;

                byte[] output = new byte[ipLen];

                // Fewer than four parts, a non-number or a part over 255 all land in the catch,
                // leaving ipAddress null and returning false; parts after the fourth are ignored,
                // so "1.2.3.4.5" succeeds.
                string[] dataTmp = data.Split('.');

                for (int i = 0; i < ipLen; i++)
                {
                    output[i] = Convert.ToByte(dataTmp[i], 10); // 10進数
                }

                ipAddress = output;
                ret = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// intの値をバイト列に直す（長さを指定＋ビッグエンディアン）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] GetBytes(int value, int length)
        {
            List<byte> retValue = new List<byte>();

            if (length > 0)
            {
                // BitConverter uses machine byte order, little-endian on common platforms, so
                // keeping the first length bytes keeps the low-order ones and padding adds high
                // zero bytes; Reverse then makes it big-endian: (0x1234, 2) gives 12 34, (1, 6)
                // gives 00 00 00 00 00 01, and length 0 or less gives an empty array.
                byte[] valueTemp = BitConverter.GetBytes(value);
                retValue.AddRange(valueTemp);

                if (retValue.Count > length)
                {
                    retValue = retValue.GetRange(0, length);
                }
                else
                {
                    for (int i = retValue.Count; i < length; i++)
                    {
                        retValue.Add(0);
                    }
                }

                retValue.Reverse();
            }

            return retValue.ToArray();
        }

        /// <summary>
        /// バイト列を文字列に変える
        /// </summary>
        /// <param name="data"></param>
        /// <param name="separate"></param>
        /// <returns></returns>
        public static string ConvertByteToString(byte[] data, bool separate = false)
        {
            string separator = separate ? " " : "";
            // BitConverter.ToString yields 0A-1B; the hyphens are replaced by nothing or a space,
            // giving 0A1B or 0A 1B.
            return BitConverter.ToString(data).Replace("-", separator);
        }

        public static string ConvertBcdToString(byte[] data)
        {
            int i;
            string buffer = "";

            for (i = 0; i < data.Length; i++)
            {
                // Each nibble becomes one hex digit, so {0x12, 0x34} gives 1234 and a nibble above
                // 9 shows as A–F.
                int HiData = (data[i] >> 4) & 0x0f;
                int LoData = data[i] & 0x0f;

                buffer += HiData.ToString("X");
                buffer += LoData.ToString("X");
            }

            return buffer;
        }

        /// <summary>
        /// 文字列を指定バイト数のバイト配列に変える
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] ConvertStringToBcd(string strData, int len)
        {
            byte[] retData = new byte[len];

            int byteValue = 0;
            for (int i = 0; i < len; i++)
            {
                // Reads two hex characters per byte, so strData needs 2 x len characters. A
                // short or invalid string throws to the caller.
                byteValue = int.Parse(strData.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                // Characters past 2 × len are ignored: ("123456", 2) gives {0x12, 0x34}.
                retData[i] = (byte)byteValue;
            }

            return retData;
        }
    }
}
