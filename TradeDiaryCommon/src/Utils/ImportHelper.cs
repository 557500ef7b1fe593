/*
 * Shortens long transaction IDs: IDs under 95 characters are returned unchanged, and longer ones
 * are replaced by the Base64 text of their SHA-1 hash, which is 28 characters long.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TradeDiary.Common.Utils
{
    /// <summary>
    /// Contain some helper methods
    /// </summary>
    public class ImportHelper
    {
        public static string GetRealTransactionID(string transactionID)
        {
            // A null transactionID throws NullReferenceException here.
            if (transactionID.Length < 95)
            {
                return transactionID;
            }
            else
            {
                // ASCII encoding turns every non-ASCII character into '?', so such characters do
                // not tell hashed IDs apart.
                return Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(transactionID)));
            }
        }
    }
}
