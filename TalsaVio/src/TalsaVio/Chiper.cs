namespace TalsaVio
{
    using System;
    using System.IO;
    using System.Security.Cryptography;

    /// <summary>
    /// Cipher of the .xcl/.xin/.xri/.xop files: AES-256-CBC with a key derived from a fixed
    /// pass phrase and a random IV written before the data. The original cipher is not in the
    /// tree, so files made by other copies of the program do not open with this one.
    /// </summary>
    public static class Chiper
    {
        static readonly byte[] Salt = { 0x54, 0x61, 0x6C, 0x73, 0x61, 0x56, 0x69, 0x6F };

        static Aes Create()
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes("TalsaVio", Salt, 1000))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }

        /// <summary>Returns IV + ciphertext, or null on failure.</summary>
        public static byte[] Encrypt(byte[] data)
        {
            try
            {
                using (Aes aes = Create())
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        cs.Write(data, 0, data.Length);
                    return ms.ToArray();
                }
            }
            catch (Exception) { return null; }
        }

        /// <summary>Returns the plain data, or null when the data was not made by Encrypt.</summary>
        public static byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = Create())
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    Array.Copy(data, iv, iv.Length);
                    aes.IV = iv;
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                        return dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                }
            }
            catch (Exception) { return null; }
        }
    }
}
