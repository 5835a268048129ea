// Stand-in for I2 Localization (I2.Loc): the language source is read from the I2Languages data file (CSV: Key,Type,Desc,"Name [code]"...).
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public partial class LanguageData
    {
        public string Name;
        public string Code;
    }

    public partial class TermData
    {
        public string Term;
        public string[] Languages;
    }

    public partial class LanguageSourceData
    {
        public List<LanguageData> mLanguages = new List<LanguageData>();
        public List<TermData> mTerms = new List<TermData>();

        internal static LanguageSourceData FromCsv(string text)
        {
            var source = new LanguageSourceData();
            var rows = ReadCsv(text);
            if (rows.Count == 0) return source;
            for (int i = 3; i < rows[0].Count; i++)
            {
                string head = rows[0][i].Trim();
                int open = head.LastIndexOf('['), close = head.LastIndexOf(']');
                source.mLanguages.Add(open > 0 && close > open
                    ? new LanguageData { Name = head.Substring(0, open).Trim(), Code = head.Substring(open + 1, close - open - 1).Trim() }
                    : new LanguageData { Name = head, Code = head });
            }
            for (int r = 1; r < rows.Count; r++)
            {
                if (rows[r].Count == 0 || rows[r][0].Length == 0) continue;
                var term = new TermData { Term = rows[r][0], Languages = new string[source.mLanguages.Count] };
                for (int l = 0; l < term.Languages.Length; l++)
                    term.Languages[l] = l + 3 < rows[r].Count ? rows[r][l + 3] : "";
                source.mTerms.Add(term);
            }
            return source;
        }

        static List<List<string>> ReadCsv(string text)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"') cell.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(cell.ToString()); cell.Clear(); }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row.Add(cell.ToString()); cell.Clear();
                    rows.Add(row); row = new List<string>();
                }
                else cell.Append(c);
            }
            if (cell.Length > 0 || row.Count > 0) { row.Add(cell.ToString()); rows.Add(row); }
            return rows;
        }
    }

    public static partial class LocalizationManager
    {
        static List<LanguageSourceData> sources;
        static LanguageData current;

        public static List<LanguageSourceData> Sources
        {
            get
            {
                if (sources == null)
                {
                    sources = new List<LanguageSourceData>();
                    var asset = Resources.Load<TextAsset>("I2Languages");
                    if (asset != null && !string.IsNullOrEmpty(asset.text))
                        sources.Add(LanguageSourceData.FromCsv(asset.text));
                }
                return sources;
            }
        }

        static LanguageData Current
        {
            get
            {
                // Defaults to the first language of the first source that has any; unlike I2
                // Localization, nothing here looks at the device language or a saved choice.
                if (current == null)
                    foreach (var s in Sources)
                        if (s.mLanguages.Count > 0) { current = s.mLanguages[0]; break; }
                return current;
            }
        }

        // Set by name or by code, as the real one accepts either.
        public static string CurrentLanguage
        {
            get => Current?.Name;
            set
            {
                foreach (var s in Sources)
                    foreach (var l in s.mLanguages)
                        if (l.Name == value || l.Code == value) { current = l; return; }
            }
        }

        public static string CurrentLanguageCode => Current?.Code;

        /// <summary>
        /// SkipDisabled is ignored, so every language is listed in source order without repeats; I2
        /// Localization leaves disabled languages out.
        /// </summary>
        public static List<string> GetAllLanguages(bool SkipDisabled = true) => All(l => l.Name);

        /// <summary>
        /// Both flags are ignored, so codes keep any region part as written in the data file; I2
        /// Localization strips regions when allowRegions is false.
        /// </summary>
        public static List<string> GetAllLanguagesCode(bool allowRegions = true, bool SkipDisabled = true) => All(l => l.Code);

        static List<string> All(System.Func<LanguageData, string> pick)
        {
            var r = new List<string>();
            foreach (var s in Sources)
                foreach (var l in s.mLanguages)
                    if (!r.Contains(pick(l))) r.Add(pick(l));
            return r;
        }
    }
}
