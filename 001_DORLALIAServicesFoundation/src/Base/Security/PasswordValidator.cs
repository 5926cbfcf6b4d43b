/*
 * Creates and checks salted password hashes. Encrypt draws a fresh random salt through CreateSalt,
 * puts it in front of the password, and hashes the result with SHA-256 in CalculateHash; it
 * returns both salt and hash as Base64 text for the caller to store. Verify later recomputes the
 * hash from the stored salt and the offered password and compares the Base64 strings.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Security
{
    [TypeScriptInterface]
    public class PasswordValidator
    {
        /// <summary>
        /// Six random bytes encode to a Base64 salt eight characters long.
        /// </summary>
        private const int SaltLength = 6;

        public PasswordValidator()
        {
          
        }

        private string CreateSalt()
        {
            byte[] salt = new byte[SaltLength];
            new RNGCryptoServiceProvider().GetBytes(salt);
            return Convert.ToBase64String(salt);
        }

        private string CalculateHash(HashAlgorithm hashAlgorithm, string salt, string originalPassword)
        {
            // The salt goes in front of the password, so Verify only matches when it is given the
            // same Base64 salt text and concatenates in the same order.
            byte[] data = Encoding.UTF8.GetBytes(salt + originalPassword);
            byte[] hash = hashAlgorithm.ComputeHash(data);            
            return Convert.ToBase64String(hash);
        }

        public string GetSalt()
        {
            return CreateSalt();
        }

        public bool Encrypt(string password, out string passwordSalt, out string passwordHash)
        {
            HashAlgorithm hashAlgorithm = new SHA256Managed();
            if (hashAlgorithm != null)
            {                                
                passwordSalt = CreateSalt();
                passwordHash = CalculateHash(hashAlgorithm, passwordSalt, password);
                return true;
            }
            passwordSalt = null;
            passwordHash = null;
            return false;
        }

        public bool Verify(string password,string passwordSalt,string passwordHash,HashVersion hashVersion)
        {
            // An empty or null password, salt or hash fails at once, before any hashing.
            if (String.IsNullOrEmpty(password) || String.IsNullOrEmpty(passwordSalt) || String.IsNullOrEmpty(passwordHash))
            {
                return false;
            }


            HashAlgorithm hashAlgorithm = null;

            switch (hashVersion)
            {                            
                case HashVersion.SHA1orSHA256:
                    // A SHA-1 hash is 20 bytes, which is 28 Base64 characters, while a SHA-256
                    // hash is 32 bytes, which is 44 characters, so the length alone tells the two
                    // apart.
                    if (passwordHash.Length == 28)
                    {
                        hashAlgorithm = new SHA1Managed();
                    }
                    else
                    {
                        hashAlgorithm = new SHA256Managed();
                    }
                    break;
                case HashVersion.SHA256:                    
                    hashAlgorithm = new SHA256Managed();                   
                    break;
            }

            // Any HashVersion other than the two handled leaves the algorithm null, so Verify
            // returns false.
            return hashAlgorithm != null && (CalculateHash(hashAlgorithm, passwordSalt, password).Equals(passwordHash));           
        }
    }
}
