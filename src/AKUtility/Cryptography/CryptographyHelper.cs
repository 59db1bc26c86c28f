/*
 * Hashes a string with MD5 and returns the digest as text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace AK.Utility
{
    public static class CryptographyHelper
    {
        /// <summary>
        /// MD5 строки (UTF-8) в виде 32 шестнадцатеричных цифр
        /// </summary>
        public static String GetMD5HashFromString( String text )
        {
            using ( var md5 = MD5.Create() )
            {
                var sb = new StringBuilder();
                // The text is encoded as UTF-8 first; each of the 16 hash bytes becomes two
                // lowercase hex digits through "x2", e.g. byte 10 gives "0a", so the result is
                // always 32 characters.
                foreach ( Byte b in md5.ComputeHash( Encoding.UTF8.GetBytes( text ) ) )
                    sb.Append( b.ToString( "x2" ) );
                return sb.ToString();
            }
        }
    }
}
