/*
 * Provides DES string encryption and decryption with Base64 text as the cipher form, plus an
 * in-place single-byte XOR transform for asset bundle bytes. The key text is turned into bytes
 * with the shared UTF-8 ENCODING, and those bytes serve as both the DES key and the IV, so text
 * encrypted by DesEncrypt decrypts only with the same key text. The byte-array DesDecrypt wraps
 * the string version.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
namespace Hippo
{
    public class RunTimeEncrypt
    {
        public static string KEY = "YOUR_DES_KEY"; 
        public static Encoding ENCODING = UTF8Encoding.UTF8;
        public static byte bunldekey = 192;
        //DES加密
        public static string DesEncrypt(string data, string key)
        {         
            // The UTF-8 bytes of key must be 8 long, the DES key and block size, or
            // CreateEncryptor throws.
            byte[] bKey = ENCODING.GetBytes(key);
            byte[] bIV = bKey;
            MemoryStream mStream = new MemoryStream();
            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();//DES加密

            CryptoStream cStream = new CryptoStream(mStream, desProvider.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write);//cStream加密流
            StreamWriter writer = new StreamWriter(cStream);
            writer.Write(data);
            // The writer's flush pushes its buffered characters into the crypto stream, and
            // FlushFinalBlock then pads and writes the last block, so both must happen before
            // mStream is read.
            writer.Flush();
            cStream.FlushFinalBlock();
            writer.Flush();
            // GetBuffer returns the whole internal array, which can be longer than what was
            // written, so only Length bytes are encoded.
            string ret = Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);//返回 Base64编码后的字符串
            writer.Close();
            cStream.Close();
            mStream.Close();
            return ret;
        }
        //DES解密
        public static string DesDecrypt(string data, string key)
        { 
            byte[] bKey = ENCODING.GetBytes(key); 
            byte[] bIV = bKey;//向量和key使用相同的字节数组
            byte[] byEnc = Convert.FromBase64String(data);
            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();//DES解密
            MemoryStream mStream = new MemoryStream(byEnc);
            CryptoStream cStream = new CryptoStream(mStream, desProvider.CreateDecryptor(bKey, bIV), CryptoStreamMode.Read);//cStream解密流
            StreamReader reader = new StreamReader(cStream);
            string val = reader.ReadToEnd();//解密秘文
            reader.Close();
            cStream.Close();
            mStream.Close();
            return val;//返回解密字符串
        }
         
        public static byte[] DesDecrypt(byte[] data, string key)
        {
            // The input bytes are the UTF-8 text of a Base64 cipher string, and the plain text
            // comes back as UTF-8 bytes.
            string str = ENCODING.GetString(data);
            str = DesDecrypt(str, key);
            byte[] ret = ENCODING.GetBytes(str); 
            return ret;
        }
        /// <summary>
        /// 加密或者解密assetBunlde
        /// </summary>
        /// <param name="fileBytes"> 原始的assetbunlde字节流 </param>
        /// <returns> 加密或者解密后的assetbunlde</returns>
        public static byte[] EncyptOrDesAssetBunlde(byte[] fileBytes)
        {
            // Each byte is XORed with bunldekey and written back into the same array, which is
            // also returned; running it twice restores the original bytes, so one method serves
            // both directions.
            int filelength = fileBytes.Length;
            for (int i = 0; i < filelength; i++)
            {
                fileBytes[i] = fileBytes[i] ^= bunldekey;
            }
            return fileBytes;
        }
    }
}
