/*
 * Collects the plain text of a piece table's runs as a list of strings, one entry per text run, in
 * run order. Export walks a run index range and has each run export itself through this exporter.
 * ExportTextRun appends only runs of type TextRun, and ShouldExportRun answers false while
 * FieldLevel is above zero.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections.Generic;
namespace DevExpress.AIIntegration.Docs.Extensions.ImportExport {
    class AITextExporter : DocumentModelExporter {
        PieceTable currentPieceTable;
        readonly List<string> output = new List<string>();
        public AITextExporter(PieceTable pieceTable) : base(pieceTable.DocumentModel) {
            currentPieceTable = pieceTable;
        }
        /// <summary>
        /// Returns the live list rather than a copy, so each further Export call appends to it.
        /// </summary>
        public List<string> GetResult() {
            return output;
        }
        public override void Export() {
            // With no runs the end index is -1, so the loop never runs and the output stays empty.
            Export(new RunIndex(0), new RunIndex(currentPieceTable.Runs.Count - 1));
        }
        public void Export(RunIndex start, RunIndex end) {
            for (RunIndex i = start; i <= end; i++) {
                currentPieceTable.Runs[i].Export(this);
            }
        }
        protected internal override bool ShouldExportRun(TextRunBase run) {
            if (FieldLevel > 0)
                return false;
            return true;
        }
        protected internal override void ExportTextRun(TextRun run) {
            if (run.Type != RunType.TextRun)
                return;
            output.Add(run.GetText());
        }
    }
}
