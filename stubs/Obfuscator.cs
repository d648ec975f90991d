// Stand-in for Unity IAP's Obfuscator, which the receipt check uses to read the store data in
// SecurityConstants.cs. That data stays encoded here: this stand-in decodes nothing.
using System;

namespace UnityEngine.Purchasing.Security
{
    public static class Obfuscator
    {
        public static byte[] DeObfuscate(byte[] data, int[] order, int key)
        {
            throw new NotSupportedException("The store data stays encoded: this stand-in of Unity IAP's Obfuscator decodes nothing.");
        }
    }
}
