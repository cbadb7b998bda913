/*
 * Adapts smart paste to individual editors in two directions. GetFormattingPrompt tells the model
 * what form a value for the editor should take, and ParseEditValue turns the model's answer back
 * into an edit value. Date and boolean editors reuse the shared type prompts and parse with
 * TryParse, keeping the raw string when parsing fails. Selector and auto-suggest editors get a
 * numbered list of their options, and a reply holding a valid 1-based number is mapped back to
 * that option's text.
 */
using DevExpress.AIIntegration.Extensions;
using DevExpress.AIIntegration.Localization;
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Internal;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DevExpress.AIIntegration.Wpf.Internal {
    static class SmartPasteFormattingHelper {
        public static string GetFormattingPrompt(IBaseEdit baseEdit) {
            return baseEdit switch {
                DateEdit => Extensions.SmartPasteFormattingHelper.GetFormattingPrompt(typeof(DateTime)),
                CheckEdit => Extensions.SmartPasteFormattingHelper.GetFormattingPrompt(typeof(bool)),
                ToggleSwitchEdit => Extensions.SmartPasteFormattingHelper.GetFormattingPrompt(typeof(bool)),
                ISelectorEdit selectorEdit => GetOptionsPrompt(selectorEdit, GetSelectorEditOptions),
                AutoSuggestEdit autoSuggestEdit => GetOptionsPrompt(autoSuggestEdit, GetAutoSuggestOptions),
                _ => string.Empty,
            };
        }
        static string GetOptionsPrompt<T>(T baseEdit, Func<T, List<string>> getOptionsDelegate) where T : IBaseEdit {
            List<string> options = getOptionsDelegate(baseEdit);
            return string.Format(AIIntegrationLocalizer.GetString(AIIntegrationStringId.SmartPasteFormattingPromptSelection), GetOptionsString(options));
        }
        static List<string> GetSelectorEditOptions(ISelectorEdit edit) {
            // Explicit Items take precedence. ItemsSource is used only when Items is empty, and a
            // source that is not enumerable yields no options.
            var col = edit.Items.Count > 0 ? edit.Items : edit.ItemsSource as System.Collections.IEnumerable;
            var options = GetOptions(col, edit.ValueMember);
            return options;
        }
        static List<string> GetAutoSuggestOptions(AutoSuggestEdit autoSuggestEdit) {
            // Auto-suggest options use DisplayMember, while selector options use ValueMember.
            var col = autoSuggestEdit.ItemsSource as System.Collections.IEnumerable;
            var options = GetOptions(col, autoSuggestEdit.DisplayMember);
            return options;
        }
        static List<string> GetOptions(System.Collections.IEnumerable items, string propertyName) {
            var options = new List<string>();
            if(items is not null) {
                foreach(var item in items) {
                    // With a member name, the public instance property of that name is read by
                    // reflection for each item, and a missing property or a null value becomes an
                    // empty string. Without a member name, the item's ToString is used.
                    string value = !string.IsNullOrEmpty(propertyName) ? item.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance)?.GetValue(item)?.ToString() ?? string.Empty : item.ToString();
                    options.Add(value);
                }
            }
            return options;
        }
        static string GetOptionsString(IEnumerable<string> items) {
            var result = new StringBuilder();
            // Numbering starts at 1: options A and B give "1: A; 2: B".
            for(int i = 0; i < items.Count(); i++) {
                result.Append($"{i + 1}: {items.ElementAt(i)}");
                if(i != items.Count() - 1)
                    result.Append("; ");
            }
            return result.ToString();
        }
        public static object ParseEditValue(IBaseEdit edit, string value) {
            switch(edit) {
                case DateEdit:
                    if(DateTime.TryParse(value, CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out DateTime dateTime))
                        return dateTime;
                    return value;
                // bool.TryParse accepts only "true" or "false", ignoring case, so any other reply
                // stays as text.
                case CheckEdit or ToggleSwitchEdit:
                    if(bool.TryParse(value, out bool boolValue))
                        return boolValue;
                    return value;
                // Options are rebuilt when the value is parsed, so indexes match only if the items
                // keep the order they had when the prompt was built.
                case ISelectorEdit selectorEdit:
                    var selectorOptions = GetSelectorEditOptions(selectorEdit);
                    return GetEditOptionFromIndex(value, selectorOptions);
                case AutoSuggestEdit autoSuggestEdit:
                    var autoSuggestOptions = GetAutoSuggestOptions(autoSuggestEdit);
                    return GetEditOptionFromIndex(value, autoSuggestOptions);
                default:
                    return value;
            }
        }
        static string GetEditOptionFromIndex(string index, List<string> options) {
            // With three options, "2" returns the second option, while "0", "4" or non-numeric
            // text is returned unchanged.
            if(int.TryParse(index, out var intValue) && intValue > 0 && intValue <= options.Count)
                return options[intValue - 1];
            return index;
        }
        #region Obsolete
        /// <summary>
        /// Forwards to the shared helper in the extensions library.
        /// </summary>
        public static string GetDescriptionWithFormattingPrompt(string description, string formattingPrompt) {
            return Extensions.SmartPasteFormattingHelper.GetDescriptionWithFormattingPrompt(description, formattingPrompt);
        }
        #endregion Obsolete
    }
}
