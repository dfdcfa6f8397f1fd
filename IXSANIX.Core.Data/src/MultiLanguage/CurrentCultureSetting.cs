/*
 * Keeps one shared instance that tracks a chosen culture name and maps seven fixed culture names
 * to locale IDs. GetInstance creates the instance under a lock and fills the table once.
 * SetCurrentCulture applies a listed culture to the calling thread, falling back to the stored
 * name and then to en-US, and CheckCultureName and LCID resolve names with the same fallback
 * order.
 */
namespace IXSANIX.Core.Data.MultiLanguage
{
    public class CurrentCultureSetting
    {
        private static CurrentCultureSetting Instance = null;

        /// <summary>
        /// Empty until GetInstance runs InitsInstance; a second fill would throw on duplicate keys.
        /// </summary>
        private static System.Collections.Generic.SortedList<string, int> MutliLang_Table = new System.Collections.Generic.SortedList<string, int>() ;


        public static CurrentCultureSetting GetInstance()
        {
            if (Instance == null)
            {
                lock (obj)
               {
                    // Rechecked inside the lock so a thread that waited cannot build a second
                    // instance or add the keys again.
                    if (Instance == null)
                    {
                        Instance = new CurrentCultureSetting();
						InitsInstance();
                    }
                }
            }
            return Instance;
        }

        /// <summary>
        /// Read from the thread that first calls GetInstance, so it may be a culture missing from
        /// the table.
        /// </summary>
        private string _language = System.Threading.Thread.CurrentThread.CurrentCulture.Name.Trim();
        private static  object obj = new object();

        private CurrentCultureSetting()
        {
            
        }

        private static void InitsInstance()
        {
            MutliLang_Table.Add("zh-CN", 2052);   //简体中文
            MutliLang_Table.Add("en-US", 1033); //英文
            MutliLang_Table.Add("de-DE", 1031); //德文
            MutliLang_Table.Add("es-ES", 1034);//西班牙文
            MutliLang_Table.Add("fr-FR", 1036);//法语
            MutliLang_Table.Add("it-IT", 1040); //意大利文
            MutliLang_Table.Add("ru-RU", 1049) ;//俄文
        }

		public void SetCurrentCulture(string Language)
		{
			if (!(string.IsNullOrEmpty(Language))&& MutliLang_Table.ContainsKey(Language))
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Language);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Language);
				_language = Language;
			}
			else if (!(string.IsNullOrEmpty(_language)) && MutliLang_Table.ContainsKey(_language))
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(_language);
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_language);
			}
			else
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
				_language = "en-US";
			}

		}

		public string CurrentCultureName
		{
			get
			{
				return _language;
			}
		}

		public int LCID
		{
			get
			{
				// An unlisted stored name yields en-US's 1033.
				if ( MutliLang_Table.ContainsKey(_language))
					return MutliLang_Table[_language];
				else
					return MutliLang_Table["en-US"];
			}
		}

		public string CheckCultureName(string Name)
		{
			// Picks the name SetCurrentCulture would apply, without changing the thread.
			if (MutliLang_Table.ContainsKey(Name))
				return Name;
			else
			if (MutliLang_Table.ContainsKey(_language))
				return _language;
			else
				return  "en-US";
		}

	}
}
