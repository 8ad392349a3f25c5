/*
 * Builds a configured .NET SymmetricAlgorithm from a SymmetricCryptoAlgorithm value by splitting
 * its name on underscores. The first part picks the cipher class, the second sets the key size and
 * the third sets the cipher mode; for Rijndael, a fourth part sets the block size.
 */
using System;
using System.Security.Cryptography;

namespace CryptoBuffer
{
    internal static class CryptoCommon
    {
        public static SymmetricAlgorithm GetSymmetricAlgorithm(SymmetricCryptoAlgorithm cryptoAlg)
        {
            SymmetricAlgorithm symAlg = null;
            var nameParts = cryptoAlg.ToString().Split('_');

            switch (nameParts[0])
            {
                case "AES":
                    symAlg = new AesCryptoServiceProvider();
                    break;
                case "Rijndael":
                    symAlg = new RijndaelManaged();
                    // Only Rijndael names carry a block size; a name such as Rijndael_256_CBC_128
                    // gives block size 128.
                    symAlg.BlockSize = int.Parse(nameParts[3]);
                    break;
                case "RC2":
                    symAlg = new RC2CryptoServiceProvider();
                    break;
                case "DES":
                    symAlg = new DESCryptoServiceProvider();
                    break;
                case "TripleDES":
                    symAlg = new TripleDESCryptoServiceProvider();
                    break;
            }

            symAlg.KeySize = int.Parse(nameParts[1]);

            // A mode not listed here keeps the algorithm's default mode.
            switch (nameParts[2])
            {
                case "CBC":
                    symAlg.Mode = CipherMode.CBC;
                    break;
                case "ECB":
                    symAlg.Mode = CipherMode.ECB;
                    break;
                case "CFB":
                    symAlg.Mode = CipherMode.CFB;
                    break;
            }

            return symAlg;
        }
    }
}
