/*
 * Encrypts the command-line text with a password and salt, prints it, then decrypts that output
 * and prints it again as a round-trip check.
 */
using System;
using CryptoBuffer;

namespace CryptoExample
{
    internal static class Program
    {
        // CryptoExample.exe password salt text [algorithm]
        private static void Main(string[] args)
        {
            // The optional fourth argument must match an enum member name exactly, or Enum.Parse
            // throws; without it, AES_256_CBC is used.
            var algorithm = args.Length > 3
                ? (SymmetricCryptoAlgorithm) Enum.Parse(typeof(SymmetricCryptoAlgorithm), args[3])
                : SymmetricCryptoAlgorithm.AES_256_CBC;
            var encrypted = CryptoHelper.StringEncryptData(args[0], args[1], args[2], algorithm);

            Console.WriteLine(encrypted);
            Console.WriteLine(CryptoHelper.StringDecryptData(args[0], args[1], encrypted, algorithm));
        }
    }
}
