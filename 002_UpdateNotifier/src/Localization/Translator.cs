using System.Globalization;
using System.IO;
using System.Reflection;

namespace Localization {
	/// <summary>
	/// Translates the program's texts for the current UI culture. A table is a UTF-8 file beside the
	/// program named after the culture (de-DE.txt, then its neutral parent de.txt), one entry a line:
	/// the source text, a tab, its translation.
	/// </summary>
	internal static class Translator {
		public static string Translate(string text) {
			var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			for (var culture = CultureInfo.CurrentUICulture; culture.Name.Length > 0; culture = culture.Parent) {
				var table = Path.Combine(dir, culture.Name + ".txt");
				if (!File.Exists(table)) {
					continue;
				}
				foreach (var line in File.ReadAllLines(table)) {
					var entry = line.Split('\t');
					if (entry.Length == 2 && entry[0] == text) {
						return entry[1];
					}
				}
			}
			return text;
		}
		/// <summary>
		/// Under a right-to-left UI culture, embeds the line right to left, numbers inside it
		/// included; otherwise returns it unchanged.
		/// </summary>
		public static string ResolveRTL(string text) {
			return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft ? "\u202B" + text + "\u202C" : text;
		}
	}
}
