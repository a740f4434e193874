/*
 * Returns a new SHA1Managed hasher when the static FIPSCompliant flag is set, otherwise
 * MD5.Create().
 */
using System;
using System.Security.Cryptography;

namespace Lucene.Net.Support
{
    public class Cryptography
    {
        public static Boolean FIPSCompliant;

        public static HashAlgorithm GetHashAlgorithm()
        {
            if (FIPSCompliant)
                return new SHA1Managed();
            return MD5.Create();
        }
    }
}
