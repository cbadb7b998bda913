/*
 * Pulls JSON out of a model reply. It first tries the body of the first ```json fence. Failing
 * that, it takes the greedy span from the earliest { or [ to the last closing bracket of that
 * kind, so "Result: [1,2] ok" yields "[1,2]". Otherwise it returns an empty string.
 */
using System.Text.RegularExpressions;

namespace DevExpress.AIIntegration.Docs.Extensions;
static class StringHelper {
    internal static string ExtractJson(string input) {
        if (string.IsNullOrWhiteSpace(input))
            return string.Empty;

        var match = Regex.Match(input, @"```json\s*([\s\S]*?)\s*```", RegexOptions.IgnoreCase);
        if (match.Success)
            return match.Groups[1].Value.Trim();

        match = Regex.Match(input, @"(\{[\s\S]*\}|\[[\s\S]*\])");
        if (match.Success)
            return match.Groups[1].Value.Trim();

        return string.Empty;
    }
}
