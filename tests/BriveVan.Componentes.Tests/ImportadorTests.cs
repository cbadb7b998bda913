/*
 * Checks the spreadsheet importer end to end. It writes a temporary .xlsx file with ClosedXML,
 * imports it, and records the order of the events and the rows passed to CALTARIX_Validar. The
 * header row gives the field names, repeated names merge into one field with several values, empty
 * rows are skipped, and a handler that sets Encerrar stops the import. The file is deleted in
 * finally even when the import throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;
using Importador = BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The spreadsheet importer: the header row names the fields, each filled row is raised, Encerrar stops.</summary>
    public class ImportadorTests
    {
        [Fact]
        public void Rows_are_raised_with_the_header_fields_until_a_handler_sets_Encerrar()
        {
            string sArquivo = Path.Combine(Path.GetTempPath(), "importador_" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var objPlanilha = new XLWorkbook())
            {
                IXLWorksheet objAba = objPlanilha.AddWorksheet("Itens");
                objAba.Cell("A1").Value = "prod_codigo"; objAba.Cell("B1").Value = "quantidade";
                // Columns C and D share the header "centro", so they form a single field that
                // holds two values.
                objAba.Cell("C1").Value = "centro"; objAba.Cell("D1").Value = "centro";
                objAba.Cell("A2").Value = "P1"; objAba.Cell("B2").Value = 2; objAba.Cell("C2").Value = "10"; objAba.Cell("D2").Value = "20";
                // row 3 stays empty and is skipped
                objAba.Cell("A4").Value = "P2"; objAba.Cell("B4").Value = 5;
                objAba.Cell("A5").Value = "P3"; objAba.Cell("B5").Value = 7;
                objPlanilha.SaveAs(sArquivo);
            }

            var lstEventos = new List<string>();
            var lstLinhas = new List<Importador.EDI_Linha>();
            try
            {
                using (var objImportador = new Importador())
                {
                    objImportador.CALTARIX_Iniciar += (s, e) => lstEventos.Add("Iniciar");
                    objImportador.CALTARIX_Terminar += (s, e) => lstEventos.Add("Terminar");
                    objImportador.CALTARIX_Validar += (s, e) =>
                    {
                        lstEventos.Add("Validar");
                        lstLinhas.Add(e.Linha);
                        // Every row is accepted except the one whose first field is P2. That row
                        // is rejected and also ends the import, so the P3 row is never raised.
                        e.Sucesso = e.Linha.Registro[0].XLXS_Valor[0] != "P2";
                        e.Encerrar = !e.Sucesso;
                    };

                    objImportador.Importar(sArquivo);
                }
            }
            finally
            {
                File.Delete(sArquivo);
            }

            // CALTARIX_Terminar is still raised after Encerrar stops the loop.
            Assert.Equal(new[] { "Iniciar", "Validar", "Validar", "Terminar" }, lstEventos);
            // Numero counts sheet rows below the header, and the skipped empty row still counts.
            // Sheet rows 2 and 4 therefore become 1 and 3.
            Assert.Equal(new[] { 1, 3 }, lstLinhas.Select(b => b.Numero));

            Importador.EDI_Linha objPrimeira = lstLinhas[0];
            Assert.Equal(new[] { "prod_codigo", "quantidade", "centro" }, objPrimeira.Registro.Select(d => d.Fieldname));
            // The merged field reports its first column, C.
            Assert.Equal(new[] { "A", "B", "C" }, objPrimeira.Registro.Select(d => d.XLXS_Coluna));
            // A numeric cell is read back as text.
            Assert.Equal(new[] { "2" }, objPrimeira.Registro[1].XLXS_Valor);
            Assert.Equal(new[] { "10", "20" }, objPrimeira.Registro[2].XLXS_Valor);
            // A row with no values under the merged field still gets one empty string for each of
            // its columns.
            Assert.Equal(new[] { "", "" }, lstLinhas[1].Registro[2].XLXS_Valor);
        }
    }
}
