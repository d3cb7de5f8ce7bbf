using System;
using System.Collections.Generic;
using System.IO;

namespace AutoTimezone
{
	public static class countrynamesdb_utils
	{
		// One entry a language of the header line of countrynamesdb.csv, loaded once.
		private static readonly countrynamesdb_language[] languages = load_languages();

		private static countrynamesdb_language[] load_languages()
		{
			List<string[]> rows = new List<string[]>();
			using (StreamReader sr = new StreamReader(typeof(countrynamesdb_utils).Assembly.GetManifestResourceStream("countrynamesdb.csv")))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
					rows.Add(line.Split(';'));
			}

			countrynamesdb_language[] result = new countrynamesdb_language[rows[0].Length - 1];
			for (int lang = 0; lang < result.Length; lang++)
			{
				result[lang].languageID = rows[0][lang + 1];
				result[lang].names = new countrynamesdb_countryname[rows.Count - 1];
				for (int row = 1; row < rows.Count; row++)
				{
					result[lang].names[row - 1].ISO = rows[row][0];
					result[lang].names[row - 1].localname = rows[row][lang + 1];
				}
			}
			return result;
		}

		// Name of the country in the language of culture_name ("de-DE", "it-IT", ...); English for
		// any other language, the ISO code itself for an unknown country.
		public static string Countryname_for_language(string ISO, string culture_name)
		{
			string languageID = culture_name.Split('-')[0];
			countrynamesdb_language language = Array.Find(languages, l => l.languageID == languageID);
			if (language.names == null)
				language = Array.Find(languages, l => l.languageID == "en");

			foreach (countrynamesdb_countryname name in language.names)
			{
				if (name.ISO == ISO)
					return name.localname;
			}
			return ISO;
		}
	}
}
