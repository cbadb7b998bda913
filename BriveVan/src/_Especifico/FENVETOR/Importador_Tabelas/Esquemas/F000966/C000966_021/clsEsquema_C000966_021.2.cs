/*
 * Turns a price sheet of dining-table models into destination rows, one per model and finish with
 * a numeric price. Processar finds the source worksheet, the PRODUTO header with the finish
 * columns to its right, and the product name from the top used row. It then reads each row below
 * the header whose product cell starts with MODELO n and contains a width x depth pair. Each
 * model's column count comes from a legend cell elsewhere in the sheet, and each finish may gain a
 * complement word from another legend. These pieces feed an uppercase description, and sizes are
 * converted from metres to centimetres.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_021
{
    //
    // Esquema para as planilhas em que cada linha representa um modelo de mesa com
    // preços por acabamento.
    //
    public class clsEsquema_C000966_021 : IEsquema
    {
        public const string cntCodigo = "000966_021";
        /// <summary>
        /// Matched first against the trimmed sheet name ignoring case. Only when no sheet matches
        /// does Pegar_Planilha fall back to any name containing FABRICA after accent removal.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// The header cell's accent-stripped uppercase text must equal this value exactly, so a
        /// cell with extra words is not the header.
        /// </summary>
        private const string cntRotulo_Produto = "PRODUTO";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Fixed middle of every description, placed between the column count and the parenthesised
        /// finish.
        /// </summary>
        private const string cntMeio_Descricao = " LAMINADA OU LACA C/ TAMPO LAMINADO NATURAL (";
        private const string cntPrefixo_Descricao = "BASE ";
        private const string cntSufixo_Singular = " COLUNA";
        private const string cntSufixo_Plural = " COLUNAS";

        /// <summary>
        /// Same fixed height for every emitted row.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Anchored at the start of the product cell. The captured MODELO n is later used to find
        /// that model's legend.
        /// </summary>
        private static readonly Regex myRegex_Modelo = new Regex(@"^(?<modelo>MODELO\s+\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches the first number x number pair, with dot or comma decimals and either case of X.
        /// The first number becomes the width and the second the depth.
        /// </summary>
        private static readonly Regex myRegex_Medidas = new Regex(@"(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)");
        /// <summary>
        /// Reads the count from legend text such as COM 2 COLUNAS; the final S is optional so a
        /// single column also matches.
        /// </summary>
        private static readonly Regex myRegex_Colunas = new Regex(@"COM\s+(?<colunas>\d+)\s+COLUNAS?", RegexOptions.IgnoreCase);

        public string Codigo => cntCodigo;

        /// <summary>
        /// Only the first header is used. Rows are read from the line after it to the bottom of the
        /// used range.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> oResultado = new List<clsLinha_Destino>();

            Worksheet oPlanilha = Pegar_Planilha(objOrigem);
            CellRange oIntervalo = oPlanilha.GetUsedRange();

            clsCabecalho oCabecalho = Pegar_Cabecalho(oPlanilha, oIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(oPlanilha, oIntervalo);

            for (int iLinha = oCabecalho.Linha + 1; iLinha <= oIntervalo.BottomRowIndex; iLinha++)
            {
                string sModelo = Pegar_Texto(oPlanilha, iLinha, oCabecalho.Coluna_Produto);
                Match oMatchModelo = myRegex_Modelo.Match(sModelo);
                // Rows that don't start with the model pattern or lack a size pair are skipped
                // without error.
                if (!oMatchModelo.Success)
                    continue;

                // Example: Modelo 3 1,60 x 0,90 yields width 160 and depth 90 after conversion.
                Match oMatchMedidas = myRegex_Medidas.Match(sModelo);
                if (!oMatchMedidas.Success)
                    continue;

                double? dLargura = Converter_Metro_Centimetro(oMatchMedidas.Groups["largura"].Value);
                double? dProfundidade = Converter_Metro_Centimetro(oMatchMedidas.Groups["profundidade"].Value);
                // Looked up once per model row by scanning the whole sheet; the result is 0 when
                // no legend is found.
                int iColunas = Pegar_Colunas_Do_Modelo(oPlanilha, oIntervalo, oMatchModelo.Groups["modelo"].Value);

                // A finish whose price cell in this row is empty or textual emits nothing.
                foreach (clsAcabamento oAcabamento in oCabecalho.Acabamentos)
                {
                    double? dPreco = Pegar_Numero(oPlanilha, iLinha, oAcabamento.Coluna);
                    if (!dPreco.HasValue)
                        continue;

                    clsLinha_Destino oLinha = new clsLinha_Destino();

                    oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    oLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    oLinha.Tipo_Produto = cntTipo_Produto;
                    oLinha.Nome_Produto = sNome_Produto;
                    oLinha.Descricao_Acabamento = Montar_Descricao(iColunas, oAcabamento);
                    oLinha.Largura = dLargura;
                    oLinha.Profundidade = dProfundidade;
                    oLinha.Altura = cntAltura_Padrao;
                    oLinha.Referencia_Fornecedor = sNome_Produto;
                    oLinha.Linha_Produto = cntLinha_Produto;
                    oLinha.Custo = dPreco;
                    oLinha.Unidade = cntUnidade;

                    oResultado.Add(oLinha);
                }
            }

            return oResultado;
        }

        /// <summary>
        /// An exact name wins over the fallback even when an earlier sheet contains FABRICA. Throws
        /// if neither pass finds a sheet.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet oPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(oPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return oPlanilha;
            }

            foreach (Worksheet oPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(oPlanilha.Name).Contains("FABRICA"))
                    return oPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Takes the first PRODUTO cell, scanning row by row then left to right. Every non-empty
        /// cell to its right on that row becomes a finish, numeric ones included, since only
        /// displayed text is checked. Throws when there is no such header or no finish beside it.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Produto)
                        continue;

                    clsCabecalho oCabecalho = new clsCabecalho();
                    oCabecalho.Linha = iLinha;
                    oCabecalho.Coluna_Produto = iColuna;

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0)
                            continue;

                        clsAcabamento oAcabamento = new clsAcabamento();
                        oAcabamento.Coluna = iColuna_Acabamento;
                        oAcabamento.Rotulo = sRotulo;
                        // Resolved once per finish here, so building descriptions needs no further
                        // sheet access.
                        oAcabamento.Complemento = Pegar_Acabamento_Da_Legenda(objPlanilha, objIntervalo, sRotulo);

                        oCabecalho.Acabamentos.Add(oAcabamento);
                    }

                    if (oCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Produto\".");

                    return oCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Produto + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Looks for a text cell whose normalized text starts with the model name plus a colon,
        /// then reads the first COM k COLUNAS in that cell. The colon keeps MODELO 1: from matching
        /// text that starts MODELO 10:. The first match in scan order wins.
        /// </summary>
        private static int Pegar_Colunas_Do_Modelo(Worksheet objPlanilha, CellRange objIntervalo, string sModelo)
        {
            string sModelo_Normalizado = Normalizar(sModelo) + ":";

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (!oCelula.Value.IsText)
                        continue;

                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!sTexto.StartsWith(sModelo_Normalizado))
                        continue;

                    Match oMatch = myRegex_Colunas.Match(sTexto);
                    if (oMatch.Success)
                        return Converter_Inteiro(oMatch.Groups["colunas"].Value);
                }
            }

            // No legend gives 0, which Montar_Descricao renders as BASE 0 COLUNAS.
            return 0;
        }

        private static string Pegar_Acabamento_Da_Legenda(Worksheet objPlanilha, CellRange objIntervalo, string sRotulo)
        {
            // Built per label from the escaped normalized label, a word boundary, the shortest
            // text up to ACABAMENTO, then one captured run of letters. Example: label Laca and
            // legend LACA: ACABAMENTO FOSCO give FOSCO.
            Regex oRegrex = new Regex(Regex.Escape(Normalizar(sRotulo)) + @"\b.*?ACABAMENTO\s+(?<acabamento>\p{L}+)", RegexOptions.Singleline);

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (!oCelula.Value.IsText)
                        continue;

                    // The cell text is normalized too, so pattern and text are both uppercase
                    // without accents.
                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    Match oMatch = oRegrex.Match(sTexto);
                    if (oMatch.Success)
                        return oMatch.Groups["acabamento"].Value;
                }
            }

            // Empty when no text cell matches, so the description shows the label alone.
            return string.Empty;
        }

        /// <summary>
        /// Returns the first non-empty, non-numeric cell of the top used row, uppercased. Throws if
        /// that row has none.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell oCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (oCelula.Value.IsEmpty || oCelula.Value.IsNumeric)
                    continue;

                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome_Produto.Length > 0)
                    return sNome_Produto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the text as displayed rather than the raw value, with whitespace runs collapsed to
        /// one space and trimmed. Empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
            if (oCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(oCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for empty cells and for anything not stored as a number, so prices typed as
        /// text are ignored.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
            if (oCelula.Value.IsEmpty || !oCelula.Value.IsNumeric)
                return null;

            return oCelula.Value.NumericValue;
        }

        /// <summary>
        /// Example: 2 columns, label Laca and complement FOSCO give BASE 2 COLUNAS LAMINADA OU LACA
        /// C/ TAMPO LAMINADO NATURAL (LACA FOSCO). Without a complement, the parentheses hold just
        /// the label.
        /// </summary>
        private static string Montar_Descricao(int iColunas, clsAcabamento objAcabamento)
        {
            string sTrecho_Acabamento = objAcabamento.Complemento.Length > 0
                ? objAcabamento.Rotulo + " " + objAcabamento.Complemento
                : objAcabamento.Rotulo;

            // Singular only for exactly one column; 0 and any larger count take the plural.
            string sSufixo = iColunas == 1 ? cntSufixo_Singular : cntSufixo_Plural;

            string sDescricao = cntPrefixo_Descricao
                + iColunas.ToString(CultureInfo.InvariantCulture)
                + sSufixo
                + cntMeio_Descricao
                + sTrecho_Acabamento
                + ")";

            return Limpar(sDescricao);
        }

        /// <summary>
        /// Comma becomes dot, the value is parsed with the invariant culture, multiplied by 100 and
        /// rounded using Math.Round's default to-even rule. Returns null when parsing fails.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dValor))
                return null;

            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// Returns 0 when parsing fails; for a captured run of digits, that happens only when the
        /// number exceeds the int range.
        /// </summary>
        private static int Converter_Inteiro(string sValor)
        {
            if (!int.TryParse(sValor, NumberStyles.Integer, CultureInfo.InvariantCulture, out int iValor))
                return 0;

            return iValor;
        }

        /// <summary>
        /// Collapses whitespace, trims and uppercases; null becomes empty.
        /// </summary>
        private static string Limpar(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Decomposes to FormD, drops non-spacing marks, recomposes and uppercases, so Fábrica
        /// becomes FABRICA.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sTexto_Decomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oBuilder = new StringBuilder();

            foreach (char cCaractere in sTexto_Decomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    oBuilder.Append(cCaractere);
            }

            return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds the position of the PRODUTO header and the finishes found beside it. The list is
        /// created in the constructor, so it is never null.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Produto { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// A finish column: its index, its header label, and the complement word taken from a
        /// legend.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
            public string Complemento { get; set; }

            /// <summary>
            /// Starts empty, so a finish with no legend still has a usable complement.
            /// </summary>
            public clsAcabamento()
            {
                Complemento = string.Empty;
            }
        }
    }
}
