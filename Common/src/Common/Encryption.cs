/*
 * Encrypts a string with DES and returns the ciphertext as Base64, and turns such Base64 back into
 * the string. Encode converts the text to UTF-16 bytes, pushes them through a DES encryptor into a
 * memory buffer and Base64-encodes the buffer. Decode does the reverse with a decryptor built from
 * the same static key and IV, reading the output as UTF-16. Both sides must share the key, IV and
 * text encoding, so Decode only recovers strings that Encode produced.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Common
{
    /// <summary>
    /// 簡易暗号化・複合化を行います。
    /// </summary>
    /// <remarks>簡易暗号化を行う</remarks>
    public static class Encryption
    {
        /// <summary>Keyに設定する値</summary>
        private static byte[] KEY =  {1, 2, 3, 4, 5, 6, 7, 8};
        /// <summary>IVに設定する値</summary>
        private static byte[] IV = {8, 7, 6, 5, 4, 3, 2, 1};

        /// <summary>エンコード処理</summary>
        /// <param name="source">暗号化する文字列</param>
        public static string Encode(string source)
        {
            // DESプロバイダを生成
            DESCryptoServiceProvider desCryptoSP = new DESCryptoServiceProvider();
            desCryptoSP.Key = KEY;
            desCryptoSP.IV = IV;

            MemoryStream memoryStream = new MemoryStream();
            ICryptoTransform cryptoTransform = desCryptoSP.CreateEncryptor();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Write);

            // 暗号化する文字列をバイト型配列に変換
            byte[] source_byte = System.Text.Encoding.Unicode.GetBytes(source);

            // 暗号化する文字列を暗号化ストリームに渡す
            cryptoStream.Write(source_byte, 0, source_byte.Length);
            // Flushes the last, padded block into memoryStream; without it ToArray would miss that
            // block. With the default PKCS7 padding, "ab" (4 UTF-16 bytes) fills one 8-byte block,
            // and an empty string still gets a full 8-byte padding block, so both encode to 12
            // Base64 characters.
            cryptoStream.FlushFinalBlock();

            // 暗号化された文字列をまとめる
            byte[] dest_byte = memoryStream.ToArray();

            cryptoStream.Close();
            memoryStream.Close();

            // 暗号化されたバイト型配列をBase64文字列に変換
            return Convert.ToBase64String(dest_byte);
        }

        /// <summary>デコード処理</summary>
        /// <param name="source">暗号化を解読する文字列</param>
        public static string Decode(string source)
        {
            // DESプロバイダを生成
            DESCryptoServiceProvider desCryptoSP = new DESCryptoServiceProvider();
            desCryptoSP.Key = KEY;
            desCryptoSP.IV = IV;

            // Base64文字列をバイト型配列に変換
            byte[] source_byte = Convert.FromBase64String(source);

            // FromBase64String throws FormatException on text that is not valid Base64, before any
            // decryption is attempted.
            MemoryStream memoryStream = new MemoryStream(source_byte);
            ICryptoTransform cryptoTransform = desCryptoSP.CreateDecryptor();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read);

            // バイト型配列から複合化された文字列を取得
            StreamReader streamReader = new StreamReader(cryptoStream, System.Text.Encoding.Unicode);
            // Decodes as UTF-16 to match Encode; bytes not produced with this key and IV normally
            // fail here with a CryptographicException from the padding check.
            string dest = streamReader.ReadToEnd();
            streamReader.Close();
            cryptoStream.Close();
            memoryStream.Close();

            return dest;
        }
    }
}
