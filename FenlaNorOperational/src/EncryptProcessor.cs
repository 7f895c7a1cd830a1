/*
 * Hashes a string with MD5 over its UTF-8 bytes. It returns the 16-byte digest as 32 uppercase
 * hexadecimal characters, so equal inputs always give equal strings that can be compared by plain
 * string equality.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace FenlaNor.Operational
{
    public static class EncryptProcessor
    {
        public static string GetMD5String(string str)
        {
            MD5 md5 = MD5.Create();//实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            byte[] md5bytes = md5.ComputeHash(bytes);
            md5.Clear();

            // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得
            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5bytes)
            {
                // 将得到的字符串使用十六进制类型格式（X2），格式后的字符是大写字符
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }
    }
}
