using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    using DocumentFormat = DevExpress.Spreadsheet.DocumentFormat;
    /// <summary>
    /// Uma linha lida do primeiro bloco da planilha de reembolsáveis do despachante.
    /// </summary>
    public class Item_Despesa_Planilha
    {
        public string Descricao_Original { get; set; }
        public decimal Valor_RS { get; set; }
    }

    /// <summary>
    /// Leitura da planilha "Reembolsáveis/Não Reembolsáveis" do despachante.
    /// Usa DevExpress.Spreadsheet (Workbook/Worksheet/CellRange), que lê o arquivo em memória,
    /// sem depender do Excel instalado.
    /// </summary>
    public static class Util_Importar_Planilha_Despachante
    {
        /// <summary>
        /// Cabeçalho que marca o início do bloco de linhas a importar.
        /// </summary>
        private const string MARCADOR_INICIO_BLOCO = "DESPESAS PAGAS PELA PGL REEMBOLSAVEIS";

        private const int COLUNA_DESPESA = 0;   // A
        private const int COLUNA_VALOR_RS = 8;  // I

        /// <summary>
        /// Lê todas as linhas do primeiro bloco (entre o cabeçalho e a primeira linha em branco),
        /// incluindo as que não parecem sugerir despesa nenhuma.
        /// </summary>
        public static List<Item_Despesa_Planilha> Ler_Despesas(string caminhoArquivo)
        {
            // Row order in the sheet is kept, and that order reaches the review grid.
            List<Item_Despesa_Planilha> itens = new List<Item_Despesa_Planilha>();

            Workbook workbook = new Workbook();
            // The stream is closed once loaded, because the workbook holds the whole document in
            // memory.
            using (FileStream stream = new FileStream(caminhoArquivo, FileMode.Open, FileAccess.Read))
            {
                // Only the ".xlsx" extension, in any case, selects OpenXml. Every other name is
                // read as Xls.
                DocumentFormat formato = caminhoArquivo.ToUpperInvariant().EndsWith(".XLSX")
                    ? DocumentFormat.OpenXml
                    : DocumentFormat.Xls;
                workbook.LoadDocument(stream, formato);
            }

            // Only the first worksheet is searched.
            Worksheet worksheet = workbook.Worksheets[0];
            CellRange usedRange = worksheet.GetUsedRange();

            int linhaInicioBloco = -1;
            // The marker is looked for only in column A, within the used range. DisplayText is
            // compared after Normalizar, so accents, case and punctuation do not matter. Example:
            // "Despesas pagas pela PGL - Reembolsáveis" becomes "DESPESAS PAGAS PELA PGL
            // REEMBOLSAVEIS".
            for (int i = usedRange.TopRowIndex; i <= usedRange.BottomRowIndex; i++)
            {
                string textoCelula = worksheet.Cells[i, COLUNA_DESPESA].DisplayText;
                if (Normalizar(textoCelula) == MARCADOR_INICIO_BLOCO)
                {
                    linhaInicioBloco = i;
                    break;
                }
            }
            if (linhaInicioBloco < 0)
            {
                throw new InvalidOperationException(
                    "Não foi possível localizar o bloco \"DESPESAS PAGAS PELA PGL REEMBOLSÁVEIS\" " +
                    "na planilha selecionada. Verifique se o arquivo é do modelo esperado.");
            }

            // The block ends at the first blank description or at the end of the used range. A
            // header followed straight by a blank row yields an empty list.
            for (int i = linhaInicioBloco + 1; i <= usedRange.BottomRowIndex; i++)
            {
                string descricao = worksheet.Cells[i, COLUNA_DESPESA].DisplayText.Trim();
                if (string.IsNullOrEmpty(descricao))
                {
                    break; // primeira linha em branco encerra o bloco
                }

                CellValue valorCelula = worksheet.Cells[i, COLUNA_VALOR_RS].Value;
                // A non-numeric or empty value cell becomes 0 and the row is still kept.
                decimal valor = valorCelula.IsNumeric ? Convert.ToDecimal(valorCelula.NumericValue) : 0m;

                itens.Add(new Item_Despesa_Planilha
                {
                    Descricao_Original = descricao,
                    Valor_RS = valor
                });
            }

            return itens;
        }

        /// <summary>
        /// Normaliza texto para casamento tolerante: maiúsculas, sem acentos e sem pontuação
        /// (cada sequência de caracteres que não são letra ou dígito vira um único espaço).
        /// </summary>
        public static string Normalizar(string texto)
        {
            // Null, empty and whitespace-only input all give an empty string.
            if (string.IsNullOrWhiteSpace(texto)) return string.Empty;

            string semAcento = Remover_Acentos(texto.ToUpperInvariant());
            StringBuilder sb = new StringBuilder();
            bool espacoPendente = false;
            foreach (char c in semAcento)
            {
                if (char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                    espacoPendente = false;
                }
                else if (!espacoPendente)
                {
                    sb.Append(' ');
                    espacoPendente = true;
                }
            }
            // Trim drops the single space left by leading or trailing punctuation. Example: "-
            // TAXA  SISCOMEX." becomes "TAXA SISCOMEX".
            return sb.ToString().Trim();
        }

        private static string Remover_Acentos(string texto)
        {
            // FormD splits accented letters into a base letter plus a combining mark. Dropping the
            // marks leaves "A" from "Á", and FormC then recomposes what remains.
            string decomposto = texto.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();
            foreach (char c in decomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
