/*
 * Converts strings into URL-friendly text for the app. EncryptData is the only method that
 * enciphers: it runs TripleDES with a key derived from a fixed passphrase. The other two only
 * Base64-encode and then substitute characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using ElvoRa.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(ElvoRa.Droid.Helpers.EncryptionHelper))]
namespace ElvoRa.Droid.Helpers
{
    public class EncryptionHelper: IEncryptionHelper
    {
        public string EncryptData(string str)
        {
            var utf8WithoutBom = new UTF8Encoding();

            var MD5 = System.Security.Cryptography.MD5.Create();
            // MD5 yields a 16-byte digest, which TripleDES accepts as a two-part key.
            var data = MD5.ComputeHash(utf8WithoutBom.GetBytes("<ENCRYPTION_PASSPHRASE>"));
            byte[] Results;
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();

            tripleDES.Key = data;
            // ECB uses no IV, so equal inputs always produce equal output.
            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;

            byte[] DataToEncrypt = new UTF8Encoding().GetBytes(str);
            try
            {
                ICryptoTransform encryptor = tripleDES.CreateEncryptor();
                Results = encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                tripleDES.Clear();
                MD5.Clear();
            }

            // Percent-escapes the three Base64 symbols so the result can go in a URL query.
            return Convert.ToBase64String(Results).Replace("+","%2B").Replace("/", "%2F").Replace("=", "%3D");
        }

        public string EncryptLargeParameters(string str)
        {
            // Applies no cipher; the input is only Base64-encoded and escaped like EncryptData's
            // output.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str)).Replace("=", "%3D").Replace("+", "%2B").Replace("/", "%2F");
        }

        public string GetStatisticsColumnHeader(string rawValue)
        {

            var returnValue = Convert.ToBase64String(Encoding.UTF8.GetBytes(rawValue));
            // Maps '=' to '_', '+' to '-' and '/' to '.'; for example "a" encodes to "YQ==" and
            // becomes "YQ__".
            returnValue = string.Join('_', returnValue.Split(new char[] { '=' }));
            returnValue = string.Join('-', returnValue.Split(new char[] { '+' }));
            returnValue = string.Join('.', returnValue.Split(new char[] { '/' }));
            return returnValue;
        }

    }
}
