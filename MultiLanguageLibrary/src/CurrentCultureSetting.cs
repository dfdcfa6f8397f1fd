/*
 * Keeps one shared culture name and a fixed table of allowed culture names mapped to numbers.
 * GetInstance builds the object and fills the table. SetCurrentCulture applies a culture to the
 * calling thread, falling back to the stored name and then to en-US. The three read members use
 * the same fallback to en-US.
 */
namespace MultiLanguageLibrary {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Threading;

	public class CurrentCultureSetting {
		public static CurrentCultureSetting GetInstance() {
			if (Instance == null) {
				lock (obj) {
					// Checked again inside the lock so two racing threads still create one
					// instance and fill the table once, since adding the same key twice would
					// throw.
					if (Instance == null) {
						Instance = new CurrentCultureSetting();
						InitsInstance();
					}
				}
			}
			return Instance;
		}

		/// <summary>
		/// Taken from the culture of the thread that first calls GetInstance.
		/// </summary>
		private string _language = Thread.CurrentThread.CurrentCulture.Name.Trim();

		private CurrentCultureSetting() {
		}

		private static CurrentCultureSetting Instance = null;

		private static SortedList<string, int> MutliLang_Table = new SortedList<string, int>();

		private static void InitsInstance() {
			MutliLang_Table.Add("zh-CN", 2052);
			MutliLang_Table.Add("en-US", 1033);
			MutliLang_Table.Add("zh-TW", 1028);
			MutliLang_Table.Add("de-DE", 1031);
			MutliLang_Table.Add("es-ES", 1034);
			MutliLang_Table.Add("pl-PL", 1045);
			MutliLang_Table.Add("fr-FR", 1036);
			MutliLang_Table.Add("it-IT", 1040);
			MutliLang_Table.Add("ru-RU", 1049);
			MutliLang_Table.Add("tr-TR", 1055);
			MutliLang_Table.Add("pt-BR", 1046);
			MutliLang_Table.Add("sv-SE", 1053);
			MutliLang_Table.Add("da-DK", 1030);
			MutliLang_Table.Add("fi-FI", 1035);
		}

		public void SetCurrentCulture(string Language) {
			if (!string.IsNullOrEmpty(Language) && MutliLang_Table.ContainsKey(Language)) {
				Thread.CurrentThread.CurrentCulture = new CultureInfo(Language);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(Language);
				_language = Language;
				return;
			}
			// Example: if fr-FR is stored, a request for the unlisted ja-JP reapplies fr-FR and
			// leaves the stored name unchanged.
			if (!string.IsNullOrEmpty(_language) && MutliLang_Table.ContainsKey(_language)) {
				Thread.CurrentThread.CurrentCulture = new CultureInfo(_language);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(_language);
				return;
			}
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			_language = "en-US";
		}

		public string CurrentCultureName {
			get { return _language; }
		}

		public int LCID {
			get {
				if (MutliLang_Table.ContainsKey(_language)) {
					return MutliLang_Table[_language];
				}
				return MutliLang_Table["en-US"];
			}
		}

		public string CheckCultureName(string Name) {
			if (MutliLang_Table.ContainsKey(Name)) {
				return Name;
			}
			if (MutliLang_Table.ContainsKey(_language)) {
				return _language;
			}
			return "en-US";
		}

		private static object obj = new object();
	}
}
