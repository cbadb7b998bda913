/*
 * Turns a supplier's dining-table price sheet into destination rows. It finds the sheet, locates
 * the "MEDIDAS" header and the finish columns to its right, and reads the product name from the
 * top used row. It then walks every row below the header. Each measure text is split into one or
 * more sizes given in metres and converted to centimetres. Every size is paired with every finish
 * column that holds a numeric cost, giving one row per pair, and finish labels are translated
 * through a fixed table.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_046
{
    public class clsEsquema_C000966_046 : IEsquema
    {
        public const string cntCodigo = "000966_046";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres given to a row when its size text carries only width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntRotulo_Banco = "BANCO";

        /// <summary>
        /// Position of the "MEDIDAS" header cell, plus the finish columns found on that same row.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
            public clsCabecalho() { Acabamentos = new List<clsAcabamento>(); }
        }

        /// <summary>
        /// One finish column: its index and the label as read with whitespace collapsed, later
        /// normalized to look up the description.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed size, already in centimetres; Altura stays null when the text gives only two
        /// numbers, and Observacao holds whatever text follows them.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }

        /// <summary>
        /// Keys are finish labels after Normalizar (accent-free, upper case), so a header reading
        /// "Lâmina 1" matches "LAMINA 1"; values are the description placed before the size remark.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos =
            new Dictionary<string, string>()
            {
                { "LACA / CRISTAL COMUM", "BASE AÇO INOX, TAMPO LACA C/ CRISTAL COMUM" },
                { "LACA / CRISTAL CLEAR", "BASE AÇO INOX, TAMPO LACA C/ CRISTAL CLEAR" },
                { "LAMINA 1", "BASE AÇO INOX, TAMPO LÂMINA 1" },
                { "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
            };

        /// <summary>
        /// Matches one size such as "1,80 x 0,90" or "1.80X0.90X0.75 m tampo": comma or dot
        /// decimals, an optional third number after an optional X, an optional "m" or "mts" unit,
        /// and the remainder captured as the remark.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Rows come out in sheet order: each data row, then each size in it, then each finish
        /// column left to right. Example: "1,80 x 0,90 / 2,00 x 1,00" with costs in three finish
        /// columns yields 2 × 3 = 6 rows.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Data runs from the row after the header to the last used row; no end marker is
            // recognised.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                // Rows whose measure text starts with "BANCO", ignoring accents and case, are
                // skipped before parsing, so their numbers never become table sizes.
                if (Normalizar(sTexto_Medidas).StartsWith(cntRotulo_Banco)) continue;

                List<clsMedida> aMedidas = Pegar_Medidas(sTexto_Medidas);

                if (aMedidas.Count == 0) continue;

                foreach (clsMedida objMedida in aMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // An empty or text cell yields no row for that size and finish, so missing
                        // prices simply drop out.
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!dblCusto.HasValue) continue;

                        clsLinha_Destino objLinha = new clsLinha_Destino();

                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNome_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        // The product name also serves as the supplier reference.
                        objLinha.Referencia_Fornecedor = sNome_Produto;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Custo = dblCusto;
                        objLinha.Unidade = cntUnidade;

                        aLinhas.Add(objLinha);
                    }
                }
            }

            return aLinhas;
        }

        /// <summary>
        /// A sheet whose trimmed name equals "PreçosFabrica", ignoring case, wins. Only when none
        /// does is the first sheet, in workbook order, whose normalized name contains "FABRICA"
        /// taken.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell whose normalized text is
        /// exactly "MEDIDAS"; later matches are ignored.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho = new clsCabecalho();

                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell right of the header on that row becomes a finish
                    // column; blank cells are skipped, so finish columns need not be adjacent.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Returns, in upper case, the first cell in the top used row that is neither empty nor
        /// numeric; that row is below row 1 when leading rows are empty.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Gives the cell's displayed text with whitespace runs, line breaks included, collapsed to
        /// single spaces and trimmed; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Non-numeric cells return null, so a price typed as text counts as missing.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Splits on "/" and parses each part alone; non-matching parts are dropped, so "1,80 x
        /// 0,90 / consultar" yields one size.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> aMedidas = new List<clsMedida>();

            foreach (string sItem in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sItem.Trim());
                if (!objMatch.Success) continue;

                clsMedida objMedida = new clsMedida();

                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                aMedidas.Add(objMedida);
            }

            return aMedidas;
        }

        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);

            // Throws only when a priced cell sits under an untranslated label; such a label on a
            // column without numbers never reaches this check.
            if (!myAcabamentos.ContainsKey(sChave))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_046.");

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;

            // Example: label "Lamina 1" with remark "tampo fixo" gives "BASE AÇO INOX, TAMPO
            // LÂMINA 1 TAMPO FIXO".
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Converts a metre value with comma or dot decimals to whole centimetres; empty text, such
        /// as an absent height group, gives null. Example: "1,85" becomes "1.85", and 1.85 × 100
        /// rounds to 185.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;

            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
                return null;

            return Math.Round(dblValor * 100);
        }

        /// <summary>
        /// Strips accents and upper-cases. FormD splits "ç" into "c" plus a combining mark, the
        /// mark is dropped, and FormC recomposes the rest, so "Preços Fábrica" becomes "PRECOS
        /// FABRICA".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;

            string sTexto_Decomposto = sTexto.Normalize(NormalizationForm.FormD);

            StringBuilder oTexto_Normalizado = new StringBuilder();

            foreach (char objCaractere in sTexto_Decomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                    oTexto_Normalizado.Append(objCaractere);
            }

            return oTexto_Normalizado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
