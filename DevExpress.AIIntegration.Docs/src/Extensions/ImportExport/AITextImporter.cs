/*
 * Writes replacement text back into a piece table by matching each text run's normalized text
 * against the normalized originals. Import first puts every item's Result into a queue keyed by
 * its normalized Original. It then walks the run range and dequeues one replacement per matching
 * run, so repeated fragments receive results in the order they were listed. A space may be
 * prepended when the replacement would otherwise join a letter or digit onto the previous run's
 * text. The queues belong to the instance, so entries one Import leaves unused remain for the
 * next.
 */
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.AIIntegration.Docs.Extensions.ImportExport {
    class AITextImporter {
        PieceTable pieceTable;
        /// <summary>
        /// Maps a normalized original text to its pending replacements, which are consumed
        /// first-in, first-out.
        /// </summary>
        Dictionary<string, Queue<string>> translationDictionary;
        /// <summary>
        /// Folds typographic characters to plain ASCII and drops tabs and line breaks, so that
        /// curly and straight quotes, or any of the three dashes, produce the same key.
        /// </summary>
        static readonly Dictionary<char, string?> AINormalizationMap = new Dictionary<char, string?>() {
            { '\u00A0', " "   }, // Non-breaking space
            { '‘', "'"    }, // Left single quotation mark
            { '’', "'"    }, // Right single quotation mark
            { '“', "\""   }, // Left double quotation mark
            { '”', "\""   }, // Right double quotation mark
            { '–', "-"    }, // En dash
            { '—', "-"    }, // Em dash
            { '−', "-"    }, // Minus sign
            { '…', "..."  }, // Ellipsis
            { '\t', ""  },
            { '\r', ""  },
            { '\n', ""  }
        };

        public AITextImporter(PieceTable pieceTable) {
            this.pieceTable = pieceTable;
            this.translationDictionary = new Dictionary<string, Queue<string>>();
        }

        public void Import(List<IChangeTextItem> changeTextItems) {
            // An empty piece table gives an end of -1, so no run is visited.
            Import(changeTextItems, new RunIndex(0), new RunIndex(pieceTable.Runs.Count - 1));
        }
        public void Import(List<IChangeTextItem> changeTextItems, RunIndex start, RunIndex end) {
            // With nothing to match, both the dictionary and the document are left untouched.
            if (changeTextItems.Count == 0) {
                return;
            }
            ConvertTranslatedItemsToDictionary(changeTextItems);
            ReplaceTranslatedText(start, end);
        }
        void ConvertTranslatedItemsToDictionary(List<IChangeTextItem> changeTextItems) {
            foreach (var item in changeTextItems) {
                var normalizedKeyKey = NormalizeKey(item.Original);
                Queue<string>? translations;
                if (!translationDictionary.TryGetValue(normalizedKeyKey, out translations)) {
                    translations = new Queue<string>();
                    translationDictionary[normalizedKeyKey] = translations;
                }
                // Duplicate originals share one queue, and the second occurrence's result waits
                // behind the first.
                translations.Enqueue(item.Result!);
            }
        }
        void ReplaceTranslatedText(RunIndex startRunIndex, RunIndex endRunIndex) {
            // Keeps the run count so that splits or merges made by ReplaceText can be detected
            // after each replacement.
            int runsCount = pieceTable.Runs.Count;
            for (RunIndex index = startRunIndex; index <= endRunIndex; index++) {
                TextRunBase run = pieceTable.Runs[index];
                if (run.Type != RunType.TextRun)
                    continue;
                DocumentLogPosition runLogPosition = pieceTable.GetRunLogPosition(index);
                var runKey = NormalizeKey(run.GetText());
                Queue<string>? translations;
                // Runs whose normalized text is empty or unknown, or whose queue is exhausted,
                // keep their text.
                if (String.IsNullOrEmpty(runKey) || !translationDictionary.TryGetValue(runKey, out translations) || translations.Count == 0)
                    continue;
                string? replacement = translations.Dequeue();
                // Reads the previous run as it stands now, so a neighbour that was already
                // replaced decides the spacing.
                string? previousText = GetPreviousTextRunText(index - 1);
                replacement = AdjustLeadingSpace(previousText, replacement);
                // The queue entry has already been consumed at this point, so an empty result is
                // dropped without editing the run.
                if (String.IsNullOrEmpty(replacement))
                    continue;
                pieceTable.ReplaceText(runLogPosition, run.Length, replacement);
                // If the replacement split runs, for example 10 runs becoming 12, index jumps 2
                // ahead to skip the new runs, and the end moves by 2 so the last run of the
                // original range is still reached.
                if (pieceTable.Runs.Count > runsCount) {
                    int add = pieceTable.Runs.Count - runsCount;
                    index += add;
                    endRunIndex += add;
                    runsCount = pieceTable.Runs.Count;
                }
                // When runs merge, only the end index shrinks, and the loop carries on from the
                // current index.
                if (pieceTable.Runs.Count < runsCount) {
                    int remove = runsCount - pieceTable.Runs.Count;
                    endRunIndex -= remove;
                    runsCount = pieceTable.Runs.Count;
                }
            }
        }

        string? GetPreviousTextRunText(RunIndex currentIndex) {
            // There is no run before the first one, and null turns off the space adjustment.
            if (currentIndex < RunIndex.Zero) {
                return null;
            }
            TextRunBase previousRun = pieceTable.Runs[currentIndex];
            // A non-text neighbour yields an empty string, which also leaves the replacement
            // unchanged.
            if (previousRun.Type != RunType.TextRun) {
                return string.Empty;
            }
            else {
                return previousRun.GetText();
            }
        }
        string NormalizeKey(string key) {
            if (string.IsNullOrEmpty(key))
                return string.Empty;
            key = key.Trim();
            // Turns literal escape sequences such as backslash-t into real characters, which the
            // map below then removes. A malformed escape throws ArgumentException, and the trimmed
            // key is kept as it is.
            try {
                key = Regex.Unescape(key);  // Remove  \r \t  sequences added by AI model
            }
            catch (ArgumentException) {
            }
            // For example, "A – B…" becomes "A - B...", and "a", tab, "b" becomes "ab" because a
            // tab maps to nothing.
            var sb = new StringBuilder(key.Length);
            foreach (var ch in key) {
                if (AINormalizationMap.TryGetValue(ch, out string? mapped)) {
                    sb.Append(mapped);
                }
                else {
                    sb.Append(ch);
                }
            }
            // Unify all whitespace characters so sequences like "  " or "\t" become a single space.
            return Regex.Replace(sb.ToString(), @"\s+", " ");
        }

        /// <summary>
        /// Prepends a space only when the previous text ends with a letter or digit and the
        /// replacement starts with one. Previous "Hello" with "world" gives " world", while "Hello
        /// " or "(" leaves "world" unchanged.
        /// </summary>
        string? AdjustLeadingSpace(string? previousText, string? currentTranslated) {
            if (string.IsNullOrEmpty(currentTranslated) || string.IsNullOrEmpty(previousText))
                return currentTranslated;
            char lastPrevChar = previousText![previousText.Length - 1];
            char firstTranslatedChar = currentTranslated![0];
            bool isPrevLetter = char.IsLetterOrDigit(lastPrevChar);
            bool isTranslatedLetter = char.IsLetterOrDigit(firstTranslatedChar);
            bool bothAreLetters = isPrevLetter && isTranslatedLetter;
            if (bothAreLetters) {
                return " " + currentTranslated;
            }
            return currentTranslated;
        }
    }
}
