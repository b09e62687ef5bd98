/*
 * Scrambles a string with XOR over its UTF-16 bytes. XOR with the same value undoes itself, so
 * DecryptString simply calls EncryptString with the same key.
 */
using System;
using System.Data;

namespace EnterpriseNET.CommonComponent
{
    /// <summary>
    /// Summary description for Encrypt
    /// 用来加密的byte是成对的
    /// </summary>
    public class Encrypt
    {
        //加密字符串
        public static string EncryptString(string str, string key)
        {
            byte[] data = new System.Text.UnicodeEncoding().GetBytes(str); //转化成字节数组
            byte[] keys = new System.Text.UnicodeEncoding().GetBytes(key); //密钥
            // Only even indexes change, which are the low byte of each little-endian UTF-16
            // character. Each is XORed with every even-index key byte in turn, in effect with
            // their combined XOR. For example, key "ab" has the bytes 0x61 and 0x62, which combine
            // to 0x03, so 'A' (0x41) becomes 'B' (0x42).
            for (int i = 0; i < data.Length; i += 2) //一个字符对应二个数组单元，一定要把字符串总的字符个数计算清楚
            {
                for (int j = 0; j < keys.Length; j += 2)
                {
                    //逐字节异或
                    data[i] = Convert.ToByte(data[i] ^ keys[j]);
                }
            }
            return (new System.Text.UnicodeEncoding().GetString(data)); //异或完成的字串
        }
        // 解密字符串
        public static string DecryptString(string str, string key)
        {
            return EncryptString(str, key);
        }
    }
}
