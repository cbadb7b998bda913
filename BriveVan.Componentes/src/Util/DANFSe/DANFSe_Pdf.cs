/*
 * Turns DANFSe HTML into A4 portrait PDF bytes using a DevExpress RichEditDocumentServer.
 * Gerar_Pdf strips the toolbar markup, loads the HTML, and sets paper size and 8 mm margins on
 * every section. It then asks Esticar_Ate_O_Pe to stretch the complementary-information row down
 * to the page bottom, ignoring any failure there. The stretch runs after the page setup because it
 * measures the layout those settings produce.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.Drawing.Printing;
using DevExpress.Office;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;

namespace BriveVan.Componentes.Util.DANFSe
{
    public static class DANFSe_Pdf
    {
        /// <summary>
        /// Used for all four margins; Esticar_Ate_O_Pe also divides the page-area top by the
        /// matching 8 to get layout units per millimetre.
        /// </summary>
        private const float MARGEM_MM = 8f;
        /// <summary>
        /// Marker text that identifies the nested table to stretch.
        /// </summary>
        private const string TEXTO_INFORMACOES = "INFORMAÇÕES COMPLEMENTARES";

        /// <summary>
        /// Estica a linha da tabela de informações complementares até o rodapé da página,
        /// ocupando o espaço livre abaixo da tabela principal. Só atua quando o documento
        /// cabe em uma única página.
        /// </summary>
        private static void Esticar_Ate_O_Pe(DevExpress.XtraRichEdit.API.Native.Document objDocumento, DevExpress.XtraRichEdit.API.Layout.DocumentLayout objLayout)
        {
            // Shrinks the trailing paragraph to a 1 pt font with an exact 0.5 line spacing and no
            // spacing, so it takes almost no height below the tables.
            DevExpress.XtraRichEdit.API.Native.Paragraph objUltimoParagrafo = objDocumento.Paragraphs[objDocumento.Paragraphs.Count - 1];
            DevExpress.XtraRichEdit.API.Native.CharacterProperties objFontePadrao = objDocumento.BeginUpdateCharacters(objUltimoParagrafo.Range);
            objFontePadrao.FontSize = 1f;
            objDocumento.EndUpdateCharacters(objFontePadrao);

            DevExpress.XtraRichEdit.API.Native.ParagraphProperties objParagrafoPadrao = objDocumento.BeginUpdateParagraphs(objUltimoParagrafo.Range);
            objParagrafoPadrao.SpacingBefore = 0;
            objParagrafoPadrao.SpacingAfter = 0;
            objParagrafoPadrao.LineSpacingType = DevExpress.XtraRichEdit.API.Native.ParagraphLineSpacing.Exactly;
            objParagrafoPadrao.LineSpacing = 0.5f;
            objDocumento.EndUpdateParagraphs(objParagrafoPadrao);

            DevExpress.XtraRichEdit.API.Native.Table objTabelaPrincipal = null;
            DevExpress.XtraRichEdit.API.Native.Table objUltimaTabelaLinhaInferior = null;

            // Keeps only the first top-level table and the first nested table containing the
            // marker text; later matches are ignored.
            foreach (DevExpress.XtraRichEdit.API.Native.Table objTabela in objDocumento.Tables)
            {
                if (objTabela.NestingLevel == 0 && objTabelaPrincipal is null)
                {
                    objTabelaPrincipal = objTabela;
                }
                else if (objTabela.NestingLevel > 0 
                    && objUltimaTabelaLinhaInferior is null 
                    && objDocumento.GetText(objTabela.Range).Contains(TEXTO_INFORMACOES))
                {
                    objUltimaTabelaLinhaInferior = objTabela;
                }
            }

            // Stops unless both tables were found and the layout fits on exactly one page.
            if (objTabelaPrincipal is null || objUltimaTabelaLinhaInferior is null || objLayout.GetPageCount() != 1)
            {
                return;
            }

            DevExpress.XtraRichEdit.API.Layout.LayoutTable objGerencialNfseTable = objLayout.GetElement<LayoutTable>(objTabelaPrincipal.Range.Start);
            if (objGerencialNfseTable is null 
                || objGerencialNfseTable.TableRows.Count == 0 || objGerencialNfseTable.TableRows[0].TableCells.Count == 0)
            {
                return;
            }

            DevExpress.XtraRichEdit.API.Layout.LayoutTable objTableInferior = null;
            // Looks for the lower table only among the tables nested in the first cell of the main
            // table's first row, matching it by its start position.
            foreach (DevExpress.XtraRichEdit.API.Layout.LayoutTable objTabelaFilha in objGerencialNfseTable.TableRows[0].TableCells[0].NestedTables)
            {
                if (objTabelaFilha.Range.Start == objUltimaTabelaLinhaInferior.Range.Start.ToInt())
                {
                    objTableInferior = objTabelaFilha;
                    break;
                }
            }

            if (objTableInferior is null)
            {
                return;
            }

            Rectangle objPagina = objLayout.GetPage(0).PageAreas[0].Bounds;
            // Free space between the bottom of the main table and the bottom of the page's content
            // area; nothing is done when there is none.
            int iEspacoOsioso = objPagina.Bottom - objGerencialNfseTable.Bounds.Bottom;
            if (iEspacoOsioso <= 0)
            {
                return;
            }

            // With the 8 mm top margin, Top / 8 gives layout units per millimetre; the constant is
            // used when Top is zero.
            float faircm = objPagina.Top > 0 ? objPagina.Top / 8f : 56.692913f;
            // The new height in millimetres is the current height plus the free space, less 1.5
            // mm. For example, with a height of 1000, free space of 2000 and 56.69 units per mm:
            // 3000 / 56.69 ≈ 52.92, minus 1.5 gives 51.42 mm.
            float faltura = (objTableInferior.Bounds.Height + iEspacoOsioso) / faircm - 1.5f;

            DevExpress.XtraRichEdit.API.Native.TableRow objLinhaTabelaInferior = objUltimaTabelaLinhaInferior.FirstRow;
            objLinhaTabelaInferior.HeightType = DevExpress.XtraRichEdit.API.Native.HeightType.Exact;
            objLinhaTabelaInferior.Height = faltura;

            // If the layout now spans more than one page, AtLeast replaces Exact, so the row is no
            // longer fixed at that height.
            if (objLayout.GetPageCount() > 1) // se tudo deu errado, ao menos ajusta o DANFSe até onde dá.
            {
                objLinhaTabelaInferior.HeightType = DevExpress.XtraRichEdit.API.Native.HeightType.AtLeast;
            }
        }

        public static byte[] Gerar_Pdf(string sHtml)
        {
            // Null, empty or whitespace-only input throws.
            if (string.IsNullOrWhiteSpace(sHtml)) { throw new Exception("HTML do DANFSe não informado."); }

            // Removes every toolbar div up to its closing button. Singleline lets the dot match
            // newlines, and the lazy quantifier stops at the first closing sequence.
            string objHtmlCorrigido = System.Text.RegularExpressions.Regex.Replace(
                sHtml, "<div class=\"toolbar\">.*?</button></div>",
                string.Empty,
                System.Text.RegularExpressions.RegexOptions.Singleline);

            using (RichEditDocumentServer objEditor = new RichEditDocumentServer())
            {
                using (MemoryStream objMemoriaHtml = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(objHtmlCorrigido)))
                {
                    objEditor.LoadDocument(objMemoriaHtml, DevExpress.XtraRichEdit.DocumentFormat.Html);
                }

                // Millimetres apply from here on, so the margins and the row height set later are
                // in mm.
                objEditor.Document.Unit = DocumentUnit.Millimeter;
                foreach (Section objSecao in objEditor.Document.Sections)
                {
                    objSecao.Page.PaperKind = DXPaperKind.A4;
                    objSecao.Page.Landscape = false;
                    objSecao.Margins.Left = MARGEM_MM;
                    objSecao.Margins.Right = MARGEM_MM;
                    objSecao.Margins.Top = MARGEM_MM;
                    objSecao.Margins.Bottom = MARGEM_MM;
                }

                // Any exception from stretching is swallowed, and the PDF is exported with the
                // layout as it stands.
                try
                {
                    Esticar_Ate_O_Pe(objEditor.Document, objEditor.DocumentLayout);
                }
                catch
                {
                    // Tenta dar uma melhorada na ficha, mas se falhar, segue o barco como está
                }

                using (MemoryStream objMemoriaPdf = new MemoryStream())
                {
                    objEditor.ExportToPdf(objMemoriaPdf);

                    // Copies the whole stream into the array returned to the caller.
                    return objMemoriaPdf.ToArray();
                }
            }
        }
    }
}
