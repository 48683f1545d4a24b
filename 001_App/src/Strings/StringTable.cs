/*
 * Keeps four strings as one byte array that the static constructor rewrites in place. Each getter
 * decodes its own slice once as UTF-8 and caches the result, so later calls skip decoding.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace App.Strings
{
    /// <summary>
    /// Runtime-obfuscated constant strings.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        internal static byte[] EncodedBytes;

        internal static string[] CachedStrings;
        /// <summary>
        /// Stores the decoded text in slot index, which turns the getter's null check into a cache
        /// hit from then on.
        /// </summary>
        private static string CacheString(int index, int offset, int length)
        {
            string value = Encoding.UTF8.GetString(EncodedBytes, offset, length);
            CachedStrings[index] = value;
            return value;
        }
        /// <summary>
        /// The slices run back to back: 0–6, 6–88, 88–93 and 93–101, ending at the array's length
        /// of 101.
        /// </summary>
        public static string GetExecutableName() { return CachedStrings[0] ?? CacheString(0, 0, 6); }
        public static string GetErrorMessage() { return CachedStrings[1] ?? CacheString(1, 6, 82); }
        public static string GetCaption() { return CachedStrings[2] ?? CacheString(2, 88, 5); }
        public static string GetLaunchArguments() { return CachedStrings[3] ?? CacheString(3, 93, 8); }
        /// <summary>
        /// Runs once before any getter. The cache and the rewritten bytes therefore exist on first
        /// use, and the in-place rewrite is never applied twice.
        /// </summary>
        static StringTable()
        {
            CachedStrings = new string[4];
            EncodedBytes = new byte[] { 233, 248, 134, 204, 214, 202, 234, 204, 203, 207, 197, 197, 134, 211, 203, 133, 214, 212, 219, 216, 202, 218, 156, 201, 218, 214, 144, 220, 215, 222, 218, 149, 217, 232, 233, 237, 239, 175, 223, 248, 235, 247, 229, 161, 231, 247, 244, 233, 243, 248, 249, 237, 247, 240, 242, 179, 178, 210, 176, 226, 249, 241, 224, 226, 139, 153, 141, 201, 155, 159, 139, 159, 131, 135, 133, 193, 143, 148, 196, 151, 159, 138, 141, 144, 140, 154, 152, 211, 183, 129, 130, 158, 132, 216, 164, 148, 164, 174, 164, 153, 141 };

            for (int i = 0; i < EncodedBytes.Length; i++)
            {
                // Each byte is XORed with its index and 0xAA. For example, the byte at index 5
                // becomes b ^ 5 ^ 0xAA. Applying it again would undo it.
                EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 0xAA);
            }
        }
    }
}
