using System;
using Crypt;

namespace CryptExample
{
    /// <summary>
    /// Uses each public call of rsaHelper once and prints what comes back.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // A new helper makes a key pair. Its exported keys build two more: one holding only the
            // public key (encrypts, validates), one the private key (decrypts, signs).
            var maker = new rsaHelper();
            var publicOnly = new rsaHelper(null, maker.publicKey);
            var restored = new rsaHelper(maker.privatekey);
            Console.WriteLine("Keys exported: public " + maker.publicKey.Length + ", private " + maker.privatekey.Length + " characters of XML");

            string text = "Camera 1 to preview";
            string cipher = publicOnly.encryptString(text);
            Console.WriteLine("Encrypted with the public key: " + cipher.Substring(0, 24) + "...");
            Console.WriteLine("Decrypted with the private key: " + restored.decryptString(cipher));

            string signature = restored.signString(text);
            Console.WriteLine("Signature valid: " + publicOnly.validateString(text, signature));
            Console.WriteLine("Signature valid for a changed text: " + publicOnly.validateString(text + "!", signature));
        }
    }
}
