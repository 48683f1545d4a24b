using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Localization {
	/// <summary>
	/// Each accessor returns its cached string, or decodes it once from encodedData. A null slot
	/// means not yet loaded. Offsets are contiguous: each equals the previous offset plus length
	/// (0+32=32, 32+3=35, …, 516+11=527).
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class StringResources {
		public static string UpdateMessageFormat() {
			// The slot index must be unique per accessor and below 30. Length counts bytes, not
			// characters.
			return stringCache[0] ?? Load(0, 0, 32);
		}
		public static string OkButtonText() {
			return stringCache[1] ?? Load(1, 32, 3);
		}
		public static string CancelButtonText() {
			return stringCache[2] ?? Load(2, 35, 2);
		}
		public static string TitleText() {
			return stringCache[3] ?? Load(3, 37, 40);
		}
		public static string BodyText() {
			return stringCache[4] ?? Load(4, 77, 57);
		}
		public static string WindowTitle() {
			return stringCache[5] ?? Load(5, 134, 28);
		}
		public static string BlankText() {
			return stringCache[6] ?? Load(6, 162, 10);
		}
		public static string OkButtonName() {
			return stringCache[7] ?? Load(7, 172, 9);
		}
		public static string CancelButtonName() {
			return stringCache[8] ?? Load(8, 181, 9);
		}
		public static string TitleLabelName() {
			return stringCache[9] ?? Load(9, 190, 20);
		}
		public static string BodyLabelName() {
			return stringCache[10] ?? Load(10, 210, 15);
		}
		public static string IconResourceName() {
			return stringCache[11] ?? Load(11, 225, 10);
		}
		public static string FormName() {
			return stringCache[12] ?? Load(12, 235, 14);
		}
		public static string VersionFormat() {
			return stringCache[13] ?? Load(13, 249, 12);
		}
		public static string ReleaseHeadingText() {
			return stringCache[14] ?? Load(14, 261, 33);
		}
		public static string ConfirmButtonText() {
			return stringCache[15] ?? Load(15, 294, 10);
		}
		public static string NotesHintText() {
			return stringCache[16] ?? Load(16, 304, 13);
		}
		public static string DismissButtonText() {
			return stringCache[17] ?? Load(17, 317, 6);
		}
		public static string RetryButtonText() {
			return stringCache[18] ?? Load(18, 323, 15);
		}
		public static string ReleaseNotesTitle() {
			return stringCache[19] ?? Load(19, 338, 16);
		}
		public static string HeadingName() {
			return stringCache[20] ?? Load(20, 354, 12);
		}
		public static string HintName() {
			return stringCache[21] ?? Load(21, 366, 15);
		}
		public static string RetryName() {
			return stringCache[22] ?? Load(22, 381, 14);
		}
		public static string NotesBoxName() {
			return stringCache[23] ?? Load(23, 395, 8);
		}
		public static string ReleaseFormName() {
			return stringCache[24] ?? Load(24, 403, 13);
		}
		public static string SpareDetailText() {
			return stringCache[25] ?? Load(25, 416, 35);
		}
		public static string SpareLabelText() {
			return stringCache[26] ?? Load(26, 451, 19);
		}
		public static string SpareButtonText() {
			return stringCache[27] ?? Load(27, 470, 11);
		}
		public static string SpareMessageText() {
			return stringCache[28] ?? Load(28, 481, 35);
		}
		public static string SpareCaptionText() {
			return stringCache[29] ?? Load(29, 516, 11);
		}
		/// <summary>
		/// Decodes length bytes from offset as UTF-8. Offset plus length must stay within
		/// encodedData or GetString throws ArgumentOutOfRangeException. Concurrent first calls may
		/// both decode, but they store equal values.
		/// </summary>
		private static string Load(int index, int offset, int length) {
			var value = Encoding.UTF8.GetString(encodedData, offset, length);
			stringCache[index] = value;
			return value;
		}
		/// <summary>
		/// Runs once before any accessor, so the table is transformed exactly once. A second pass
		/// would undo it, since XOR is its own inverse.
		/// </summary>
		static StringResources() {
			// One slot per accessor. A new accessor needs a larger array.
			stringCache = new String[30];
			encodedData = new byte[] { 233, 222, 218, 219, 203, 193, 216, 193, 219, 131, 201, 207, 213, 211, 197, 201, 214, 222, 220, 153, 200, 218, 206, 206, 219, 220, 222, 139, 150, 204, 132, 200, 211, 238, 251, 199, 225, 219, 228, 232, 162, 239, 225, 245, 227, 244, 240, 165, 236, 254, 234, 234, 247, 240, 242, 189, 251, 224, 176, 240, 250, 229, 241, 244, 142, 146, 200, 128, 128, 156, 152, 140, 142, 143, 133, 133, 200, 176, 139, 144, 150, 159, 216, 128, 145, 138, 220, 145, 155, 152, 149, 209, 130, 152, 212, 150, 162, 170, 166, 174, 171, 239, 181, 162, 183, 177, 224, 164, 190, 174, 183, 177, 179, 181, 191, 249, 179, 176, 184, 168, 190, 182, 240, 162, 179, 187, 177, 182, 94, 66, 71, 71, 93, 16, 121, 93, 70, 66, 84, 68, 6, 98, 92, 76, 73, 79, 81, 87, 89, 31, 117, 83, 65, 71, 81, 93, 90, 86, 64, 92, 101, 101, 100, 107, 98, 89, 105, 127, 113, 106, 111, 111, 100, 115, 106, 80, 106, 127, 121, 109, 123, 125, 104, 115, 81, 114, 126, 114, 115, 123, 120, 119, 6, 39, 9, 29, 11, 28, 24, 36, 17, 42, 14, 18, 18, 6, 8, 9, 31, 31, 20, 27, 18, 51, 21, 22, 23, 39, 31, 50, 30, 22, 26, 18, 47, 111, 60, 33, 39, 60, 98, 4, 33, 44, 46, 20, 54, 35, 37, 49, 63, 30, 32, 48, 45, 43, 53, 51, 53, 5, 53, 35, 37, 62, 59, 59, 144, 139, 211, 153, 211, 251, 196, 200, 130, 197, 207, 205, 202, 200, 211, 204, 212, 220, 152, 204, 206, 219, 221, 201, 215, 147, 217, 194, 150, 214, 194, 212, 227, 231, 233, 235, 226, 234, 217, 253, 230, 226, 244, 228, 166, 201, 235, 242, 200, 254, 244, 252, 255, 236, 249, 189, 252, 252, 228, 244, 229, 222, 243, 251, 133, 153, 141, 187, 139, 130, 133, 131, 134, 195, 141, 132, 198, 139, 133, 145, 159, 137, 173, 137, 154, 158, 136, 152, 210, 178, 134, 144, 159, 155, 149, 151, 166, 174, 164, 171, 162, 142, 186, 172, 171, 175, 161, 163, 170, 162, 168, 167, 182, 137, 189, 181, 187, 190, 175, 184, 156, 188, 164, 180, 165, 181, 160, 187, 120, 78, 69, 64, 64, 75, 96, 76, 86, 70, 82, 85, 94, 83, 106, 74, 78, 94, 75, 106, 86, 80, 75, 124, 68, 82, 89, 93, 87, 85, 88, 80, 76, 106, 97, 101, 107, 107, 44, 121, 109, 35, 99, 105, 99, 100, 111, 37, 109, 126, 122, 106, 119, 107, 121, 61, 116, 124, 98, 49, 99, 103, 112, 116, 30, 14, 27, 58, 1, 9, 24, 26, 3, 17, 5, 65, 51, 23, 0, 4, 14, 30, 86, 28, 6, 26, 83, 19, 23, 7, 80, 94, 16, 30, 6, 6, 62, 13, 41, 32, 34, 42, 40, 109, 54, 44, 96, 45, 39, 50, 42, 38, 50, 123, 45, 41, 58, 62, 40, 56, 114, 50, 32, 33, 58, 62, 55, 52, 222, 194, 199, 199, 140, 212, 156, 208, 128, 131, 130, 218, 151, 218, 134 };
			for (int index = 0; index < encodedData.Length; index++) {
				// The key varies with position. For example, index 3 is XORed with 3 ^ 170 = 169.
				// The byte cast keeps only the low 8 bits for indexes of 256 and above.
				encodedData[index] = (byte)(encodedData[index] ^ index ^ 170);
			}
		}
		internal static byte[] encodedData;
		internal static string[] stringCache;
	}
}
