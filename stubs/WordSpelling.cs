// Working replacement for Microsoft Word's spelling objects, used by the editor's spelling check.
// Only the members that the editor calls; the checking is real, through WeCantSpell.Hunspell and
// Debian's hunspell dictionaries (package hunspell-en-us).
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using WeCantSpell.Hunspell;

namespace Microsoft.Office.Interop.Word
{
    public enum WdLanguageID
    {
        wdEnglishUS = 1033
    }

    /// <summary>The spelling application: holds the open documents and gives suggestions.</summary>
    public class ApplicationClass
    {
        private const string DictionaryFolder = "/usr/share/hunspell";
        private static readonly Dictionary<WdLanguageID, WordList> wordLists = new Dictionary<WdLanguageID, WordList>();

        public ApplicationClass()
        {
            Documents = new Documents();
        }

        public Documents Documents { get; private set; }

        internal static WordList GetWordList(WdLanguageID language)
        {
            lock (wordLists)
            {
                WordList list;
                if (!wordLists.TryGetValue(language, out list))
                {
                    string name = language == WdLanguageID.wdEnglishUS ? "en_US" : language.ToString();
                    list = WordList.CreateFromFiles(Path.Combine(DictionaryFolder, name + ".dic"));
                    wordLists.Add(language, list);
                }
                return list;
            }
        }

        /// <summary>
        /// Only mainDictionary is read, as the language; every other argument is ignored, whereas
        /// Word applies options such as ignoreUppercase and the custom dictionaries.
        /// </summary>
        public SpellingSuggestions GetSpellingSuggestions(string word, ref object customDictionary, ref object ignoreUppercase,
            ref object mainDictionary, ref object suggestionMode, ref object customDictionary2, ref object customDictionary3,
            ref object customDictionary4, ref object customDictionary5, ref object customDictionary6, ref object customDictionary7,
            ref object customDictionary8, ref object customDictionary9, ref object customDictionary10)
        {
            WdLanguageID language = mainDictionary is WdLanguageID ? (WdLanguageID)mainDictionary : WdLanguageID.wdEnglishUS;
            return new SpellingSuggestions(GetWordList(language).Suggest(word));
        }

        /// <summary>
        /// Only empties Documents and ignores every argument, whereas Word closes the application.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            Documents.Clear();
        }
    }

    public class Documents : List<Document>
    {
        /// <summary>
        /// The template and the other arguments are ignored; every document here starts with empty
        /// text.
        /// </summary>
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            Document document = new Document();
            Add(document);
            return document;
        }
    }

    /// <summary>A document: its text and the language it is checked in.</summary>
    public class Document
    {
        private static readonly Regex wordPattern = new Regex(@"\p{L}+(?:'\p{L}+)*");

        internal readonly StringBuilder text = new StringBuilder();
        internal WdLanguageID language = WdLanguageID.wdEnglishUS;

        public Words Words
        {
            get { return new Words(this); }
        }

        public Range Content
        {
            get { return new Range(this, 0, text.Length); }
        }

        public ProofreadingErrors SpellingErrors
        {
            get
            {
                WordList list = ApplicationClass.GetWordList(language);
                ProofreadingErrors errors = new ProofreadingErrors();
                foreach (Match match in FindWords())
                {
                    if (!list.Check(match.Value))
                        errors.Add(new Range(this, match.Index, match.Index + match.Length));
                }
                return errors;
            }
        }

        internal MatchCollection FindWords()
        {
            return wordPattern.Matches(text.ToString());
        }
    }

    public class Words
    {
        private readonly Document document;

        internal Words(Document document)
        {
            this.document = document;
        }

        /// <summary>The first word, or an empty range at the start of an empty document.</summary>
        public Range First
        {
            get
            {
                MatchCollection words = document.FindWords();
                return words.Count > 0 ? new Range(document, words[0].Index, words[0].Index + words[0].Length) : new Range(document, 0, 0);
            }
        }
    }

    /// <summary>A stretch of a document's text, from Start up to End.</summary>
    public class Range
    {
        private readonly Document document;
        private int start, end;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            this.start = start;
            this.end = end;
        }

        public string Text
        {
            get { return document.text.ToString(start, end - start); }
        }

        /// <summary>
        /// Reads and sets the language of the whole document, not of this range alone as Word does.
        /// </summary>
        public WdLanguageID LanguageID
        {
            get { return document.language; }
            set { document.language = value; }
        }

        public void InsertBefore(string text)
        {
            document.text.Insert(start, text);
            end += text.Length;
        }
    }

    /// <summary>
    /// A zero-based list, unlike Word's collections, which count from 1.
    /// </summary>
    public class ProofreadingErrors : List<Range>
    {
    }

    /// <summary>Suggestions for one word; like Word's collections it counts from 1.</summary>
    public class SpellingSuggestions
    {
        private readonly List<SpellingSuggestion> suggestions = new List<SpellingSuggestion>();

        internal SpellingSuggestions(IEnumerable<string> words)
        {
            foreach (string word in words)
                suggestions.Add(new SpellingSuggestion(word));
        }

        public int Count
        {
            get { return suggestions.Count; }
        }

        public SpellingSuggestion this[int index]
        {
            get { return suggestions[index - 1]; }
        }
    }

    public class SpellingSuggestion
    {
        internal SpellingSuggestion(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
