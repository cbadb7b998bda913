/*
 * Exports a printing system's content as plain text into a memory stream on a thread-pool task,
 * then decodes the stream's bytes as UTF-8.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using DevExpress.XtraPrinting;
using Task = System.Threading.Tasks.Task;

namespace DevExpress.AIIntegration.Desktop.Internal {
    public static class PrintingSystemExtensions {
        public static async Task<string> GetPageTextAsync(this PrintingSystemBase printingSystem, int pageIndex) {
            // The index is zero-based. Any index out of range returns an empty string without
            // exporting, and so does every index when PageCount is 0.
            if(pageIndex < 0 || pageIndex >= printingSystem.PageCount)
                return string.Empty;
            using MemoryStream stream = new MemoryStream();
            // PageRange takes one-based text, so index 0 exports page "1".
            TextExportOptions options = new TextExportOptions {
                Encoding = Encoding.UTF8,
                TextExportMode = TextExportMode.Text,
                PageRange = (pageIndex+1).ToString(),
                ExportMode = ExportModeBase.SingleFilePageByPage,
            };
            await Task.Run(() => printingSystem.ExportToText(stream, options));
            string result = Encoding.UTF8.GetString(stream.ToArray());
            return result;
        }
        public static async Task<string> GetDocumentTextAsync(this PrintingSystemBase printingSystem) {
            using MemoryStream stream = new MemoryStream();
            TextExportOptions options = new TextExportOptions {
                Encoding = Encoding.UTF8,
                TextExportMode = TextExportMode.Text,
            };
            await Task.Run(() => printingSystem.ExportToText(stream, options));
            string result = Encoding.UTF8.GetString(stream.ToArray());
            return result;
        }
    }
}
