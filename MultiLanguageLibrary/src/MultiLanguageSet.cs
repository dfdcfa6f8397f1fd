/*
 * Loads culture strings from XML files into two static tables. Each table is keyed by the trimmed
 * names of the root's child elements. GetString looks keys up in the first table and falls back to
 * a default supplied by the caller.
 */
namespace MultiLanguageLibrary {
	using System;
	using System.Collections;
	using System.Xml.Linq;
	using System.IO;

	public class MultiLanguageSet {
		public MultiLanguageSet() {
		}

		private static Hashtable Strings_Set = new Hashtable();

		private static Hashtable Hint_hs = new Hashtable();

		/// <summary>
		/// Returns 0 after loading, -1 when the file is missing or its root has no child elements,
		/// and 1 on any exception. The table is cleared first, and the first element with a given
		/// name wins.
		/// </summary>
		public static int MulilanguageLoad(string xmlpath) {
			Strings_Set.Clear();
			int temp = -1;
			try {
				if (File.Exists(xmlpath)) {
					XDocument xdoc = XDocument.Load(xmlpath, LoadOptions.PreserveWhitespace);
					if (xdoc.Root.HasElements) {
						foreach (XElement xe in xdoc.Root.Elements()) {
							if (xe.Name.ToString().Trim() != "" && !Strings_Set.Contains(xe.Name.ToString().Trim())) {
								Strings_Set.Add(xe.Name.ToString().Trim(), xe.Value.ToString().Trim());
							}
						}
						temp = 0;
					}
				}
			}
			catch {
				temp = 1;
			}
			return temp;
		}

		public static int Mulilanguage_HintLoad(string xmlpath) {
			Hint_hs.Clear();
			int temp = -1;
			try {
				if (File.Exists(xmlpath)) {
					XDocument xdoc = XDocument.Load(xmlpath, LoadOptions.PreserveWhitespace);
					if (xdoc.Root.HasElements) {
						foreach (XElement xe in xdoc.Root.Elements()) {
							if (xe.Name.ToString().Trim() != "" && !Hint_hs.Contains(xe.Name.ToString().Trim())) {
								Hint_hs.Add(xe.Name.ToString().Trim(), xe.Value.ToString().Trim());
							}
						}
						temp = 0;
					}
				}
			}
			catch {
				temp = 1;
			}
			return temp;
		}

		/// <summary>
		/// A null key throws inside the try and also yields the default.
		/// </summary>
		public static string GetString(string key, string defaultstring) {
			try {
				if (Strings_Set.Count > 0) {
					object o = Strings_Set[key];
					if (o != null && o.ToString() != string.Empty) {
						defaultstring = o.ToString().Trim();
					}
				}
			}
			catch {
			}
			return defaultstring;
		}
	}
}
