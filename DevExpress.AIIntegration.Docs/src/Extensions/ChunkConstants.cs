/*
 * Carriage return and line feed, trimmed from both ends of extracted page text.
 */
namespace DevExpress.AIIntegration.Docs.Extensions;

static class ChunkConstants {
    public static readonly char[] ParagraphDelimiters = ['\r', '\n'];
}
