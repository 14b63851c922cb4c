/*
 * Stand-in for the program's hidden-string store: NativeInterop.DecryptString (an obfuscator's
 * string table, backed by a native don.dll on Windows) and BinHash.Base64_Decoding (used only to
 * decode the hidden default OEM blob). The hidden strings are not decoded here: DecryptString
 * returns an empty string for every index and Base64_Decoding returns no bytes, so the callers
 * (quaravel.AppObject.Variable) take their fallback paths as written.
 */
namespace quaravel.PublicLib
{
    public static class NativeInterop
    {
        /// <summary>Stand-in: always an empty string.</summary>
        public static string DecryptString(int Index)
        {
            return "";
        }
    }

    public static class BinHash
    {
        /// <summary>Stand-in: always an empty array.</summary>
        public static byte[] Base64_Decoding(string Text)
        {
            return new byte[0];
        }
    }
}
