using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Crypt
{
    public class rsaHelper
    {
        //Constructor
        //Creates crypto service provider and sets up keys if given
        public rsaHelper(string privateStringKey=null,string publicStringKey=null)
        {
            //Setup crypto services
            cryptoService = new RSACryptoServiceProvider(2048);
            //Set private key if provided
            if (privateStringKey != null)
            {
                cryptoService.ImportParameters(stringToKey(privateStringKey));
            }
            //Set public key if provided alone; a private key holds it already
            else if (publicStringKey != null)
            {
                cryptoService.ImportParameters(stringToKey(publicStringKey));
            }
        }

        // Public Properties (read-only)
        public string privatekey
        {
            get { return keyToString(cryptoService.ExportParameters(true)); }
        }
        
        public string publicKey
        {
            get { return keyToString(cryptoService.ExportParameters(false)); }
        }

        //Methods
        public string decryptString(string cypherText)
        {
            try
            {
                byte[] cypher = Convert.FromBase64String(cypherText);
                //Setting to false uses PKCS#1 v1.5
                byte[] plainText = cryptoService.Decrypt(cypher, false);
                string plainString = Encoding.UTF8.GetString(plainText);
                return plainString;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        //Setting doOAEPPadding to false makes it form PKCS#1 v1.5
        public string encryptString(string plainTextData)
        {
            byte[] cypherBin, plainBin;
            //Encoding refactored for translating into unicode and back from strings to byte streams
            plainBin = Encoding.UTF8.GetBytes(plainTextData);
            cypherBin = cryptoService.Encrypt(plainBin, false);
            string cypherText = Convert.ToBase64String(cypherBin);
            return cypherText;
        }

        public string signString(string text)
        {
            //The array to store the signed message in bytes
            byte[] signedBytes;
            var encoding = new UTF8Encoding();
            //Get the bytes of the string
            var messageBytes = encoding.GetBytes(text);
            try
            {
                signedBytes = cryptoService.SignData(messageBytes, CryptoConfig.MapNameToOID("SHA512"));
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
            return Convert.ToBase64String(signedBytes);
        }

        public bool validateString(string originalMessage, string signedMessage)
        {
            //Store the outcome
            bool success = false;
            var encoding = new UTF8Encoding();
            //Get the original bytes
            var bytesToVerify = encoding.GetBytes(originalMessage);
            //Get the signed bytes
            var signedBytes = Convert.FromBase64String(signedMessage);
            try
            {
                var sha512 = new SHA512Managed();
                //Convert for the hashing call (may have been unecessary)
                var convertedSignedHash = sha512.ComputeHash(signedBytes);
                success = cryptoService.VerifyData(bytesToVerify, CryptoConfig.MapNameToOID("SHA512"), signedBytes);

            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
            return success;
        }

        // Private methods ***********************************************
        private string keyToString(RSAParameters key)
        {
            //Serialization to create a string
            var sw = new StringWriter();
            XmlSerializer x = new XmlSerializer(typeof(RSAParameters));
            x.Serialize(sw, key);
            string toReturn = sw.ToString();
            return toReturn;
        }

        private RSAParameters stringToKey(string stringKey)
        {
            var sr = new StringReader(stringKey);
            XmlSerializer x = new XmlSerializer(typeof(RSAParameters));
            RSAParameters toReturn = (RSAParameters)x.Deserialize(sr);
            return toReturn;
        }
        //RSA crypto service provider
        private RSACryptoServiceProvider cryptoService;
    }
}
