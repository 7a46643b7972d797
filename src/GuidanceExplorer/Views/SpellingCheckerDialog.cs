/*
 * A dialog that steps an index through a list of misspelled words and shows each word with its
 * suggestions from a dictionary keyed by the word. It changes no text itself. Replace raises
 * ReplaceError with the word and the chosen suggestion. Each move to a later word raises
 * NextSpellingError, so a handler can find that word. Replace and Ignore both advance the index;
 * past the last word the dialog closes, and Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuidanceExplorer.Views
{
    /// <summary>
    /// Walks through the misspelled words one at a time: Replace asks for the word to be replaced
    /// by the chosen suggestion, Ignore leaves it; both move on to the next word, and after the
    /// last one the dialog closes.
    /// </summary>
    public class SpellingCheckerDialog : Form
    {
        private readonly Dictionary<string, List<string>> _suggestions;
        private readonly List<string> _incorrectWords;
        private readonly TextBox _word = new TextBox();
        private readonly ListBox _suggestionList = new ListBox();
        private readonly Button _replace = new Button();
        /// <summary>
        /// The position in _incorrectWords of the word on show; it starts at 0 and only grows.
        /// </summary>
        private int _index;

        public event EventHandler<NextSpellingErrorEventArgs> NextSpellingError;
        public event EventHandler<ReplaceErrorEventArgs> ReplaceError;

        public SpellingCheckerDialog(Dictionary<string, List<string>> suggestions, List<string> incorrectWords)
        {
            _suggestions = suggestions;
            _incorrectWords = incorrectWords;

            Text = "Spell Checker";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(330, 210);

            _word.ReadOnly = true;
            _word.SetBounds(12, 12, 210, 20);
            _suggestionList.SetBounds(12, 42, 210, 156);
            _replace.Text = "Replace";
            _replace.SetBounds(236, 10, 82, 24);
            _replace.Click += delegate { Replace(); };
            Button ignore = new Button { Text = "Ignore" };
            ignore.SetBounds(236, 42, 82, 24);
            ignore.Click += delegate { MoveOn(); };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(236, 174, 82, 24);
            Controls.AddRange(new Control[] { _word, _suggestionList, _replace, ignore, cancel });
            CancelButton = cancel;

            // Shows word 0 straight away, so an empty word list throws here; no NextSpellingError
            // is raised for this first word.
            ShowWord();
        }

        private void ShowWord()
        {
            string word = _incorrectWords[_index];
            _word.Text = word;
            _suggestionList.Items.Clear();
            // A word that is not a key of the dictionary throws KeyNotFoundException; an empty
            // suggestion list is allowed.
            foreach (string suggestion in _suggestions[word])
            {
                _suggestionList.Items.Add(suggestion);
            }
            // With no suggestions Replace is disabled, so only Ignore or Cancel can move on.
            _replace.Enabled = _suggestionList.Items.Count > 0;
            if (_replace.Enabled)
            {
                // Preselecting the first suggestion lets Replace work without a click in the list.
                _suggestionList.SelectedIndex = 0;
            }
        }

        private void Replace()
        {
            // With no handler or no selection nothing is replaced, but the dialog still moves on.
            if (ReplaceError != null && _suggestionList.SelectedItem != null)
            {
                ReplaceError(this, new ReplaceErrorEventArgs(_incorrectWords[_index], (string)_suggestionList.SelectedItem));
            }
            MoveOn();
        }

        private void MoveOn()
        {
            // Example: with three words, Ignore on the third makes _index 3, equal to Count, so
            // the dialog closes.
            _index++;
            if (_index < _incorrectWords.Count)
            {
                // The dialog already shows the new word when the event fires.
                ShowWord();
                if (NextSpellingError != null)
                {
                    NextSpellingError(this, new NextSpellingErrorEventArgs(_incorrectWords[_index]));
                }
            }
            else
            {
                Close();
            }
        }
    }

    public class NextSpellingErrorEventArgs : EventArgs
    {
        public NextSpellingErrorEventArgs(string error)
        {
            Error = error;
        }

        public string Error { get; private set; }
    }

    public class ReplaceErrorEventArgs : EventArgs
    {
        public ReplaceErrorEventArgs(string error, string replace)
        {
            Error = error;
            Replace = replace;
        }

        public string Error { get; private set; }
        public string Replace { get; private set; }
    }
}
