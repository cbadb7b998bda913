/*
 * Reads a factory price worksheet of dining-table models and turns each priced cell into a
 * destination row. Processar first finds the sheet, then the header row marked by a PRODUTO cell.
 * The filled cells to the right of that cell become finish columns, and each one gets a word taken
 * from a legend elsewhere on the sheet. Every later row whose product text starts with a model
 * number and contains a width x depth pair yields one row per finish that holds a numeric price.
 * The base's column count comes from a separate "MODELO n: ... COM n COLUNAS" note, and all text
 * matching runs on the accent-free upper-case copies built by Normalizar.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_021
{
    public class clsEsquema_C000966_021 : IEsquema
    {
        public const string cntCodigo = "000966_021";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Produto = "PRODUTO";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Fixed text that Montar_Descricao places between the column count and the parenthesised
        /// finish.
        /// </summary>
        private const string cntMeio_Descricao = " LAMINADA OU LACA C/ TAMPO LAMINADO NATURAL (";
        private const string cntPrefixo_Descricao = "BASE ";
        private const string cntSufixo_Singular = " COLUNA";
        private const string cntSufixo_Plural = " COLUNAS";
        /// <summary>
        /// Height given to every generated row, in the same unit as the widths produced by
        /// Converter_Metro_Centimetro; no height is read from the sheet.
        /// </summary>
        private const double cntAltura_Padrao = 75d;

        /// <summary>
        /// Anchored at the start, so only product cells beginning with "MODELO" and a number
        /// qualify; the captured text, e.g. "MODELO 12", is the key searched for in the column
        /// note.
        /// </summary>
        private static readonly Regex myRegex_Modelo = new Regex(@"^(?<modelo>MODELO\s+\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Takes the first width x depth pair and allows comma or dot decimals, e.g. "1,60 X 0,90"
        /// gives "1,60" and "0,90".
        /// </summary>
        private static readonly Regex myRegex_Medidas = new Regex(@"(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)");
        /// <summary>
        /// Reads the count from a note such as "MODELO 12: ... COM 2 COLUNAS"; the singular form is
        /// also accepted.
        /// </summary>
        private static readonly Regex myRegex_Colunas = new Regex(@"COM\s+(?<colunas>\d+)\s+COLUNAS?", RegexOptions.IgnoreCase);

        #region IEsquema

        public string Codigo { get { return cntCodigo; } }
        
        /// <summary>
        /// Rows above the header, and the header row itself, are never read as products. Width,
        /// depth and column count are computed once per product row and shared by all its finishes;
        /// a finish cell that is empty or not numeric produces no row, so a product row yields
        /// between zero rows and one row per finish.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myTabelas = new List<clsLinha_Destino>();
            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            CellRange myIntervalo = myPlanilha.GetUsedRange();
            clsCabecalho myCabecalho = Pegar_Cabecalho(myPlanilha, myIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);

            for (int iLinha = myCabecalho.Linha + 1; iLinha <= myIntervalo.BottomRowIndex; iLinha++)
            {
                string sProduto = Pegar_Texto(myPlanilha, iLinha, myCabecalho.Coluna_Produto);
                Match myMatch_Modelo = myRegex_Modelo.Match(sProduto);
                if (!myMatch_Modelo.Success) continue;

                Match myMatch_Medidas = myRegex_Medidas.Match(sProduto);
                if (!myMatch_Medidas.Success) continue;

                double? nLargura = Converter_Metro_Centimetro(myMatch_Medidas.Groups["largura"].Value);
                double? nProfundidade = Converter_Metro_Centimetro(myMatch_Medidas.Groups["profundidade"].Value);
                // Rescans the whole used range for every product row; it returns 0 when no note
                // matches, which gives a description starting "BASE 0 COLUNAS".
                int iColunas = Pegar_Colunas_Do_Modelo(myPlanilha, myIntervalo, myMatch_Modelo.Groups["modelo"].Value);

                foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                {
                    double? nCusto = Pegar_Numero(myPlanilha, iLinha, myAcabamento.Coluna);
                    if (!nCusto.HasValue) continue;

                    clsLinha_Destino myLinha = new clsLinha_Destino();
                    myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    myLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    myLinha.Tipo_Produto = cntTipo_Produto;
                    myLinha.Nome_Produto = sNome_Produto;
                    myLinha.Descricao_Acabamento = Montar_Descricao(iColunas, myAcabamento);
                    myLinha.Largura = nLargura;
                    myLinha.Profundidade = nProfundidade;
                    myLinha.Altura = cntAltura_Padrao;
                    // The product name from the top row also serves as the supplier reference.
                    myLinha.Referencia_Fornecedor = sNome_Produto;
                    myLinha.Linha_Produto = cntLinha_Produto;
                    myLinha.Custo = nCusto;
                    myLinha.Unidade = cntUnidade;
                    myTabelas.Add(myLinha);
                }
            }

            return myTabelas;
        }

        #endregion

        /// <summary>
        /// An exact, case-insensitive match on the trimmed name wins. Otherwise the first sheet
        /// whose accent-free upper-case name contains FABRICA is used, so "Preços Fábrica" is also
        /// accepted. Throws when neither is found.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return myPlanilha;

            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
                if (Normalizar(myPlanilha.Name).Contains("FABRICA")) return myPlanilha;

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell whose normalized text is
        /// exactly PRODUTO. Every non-blank cell to its right in that row becomes a finish column,
        /// with its legend word looked up; blank cells are skipped rather than ending the scan.
        /// Throws if no header exists or no finish cells sit beside it.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Produto) continue;

                    clsCabecalho myCabecalho = new clsCabecalho();
                    myCabecalho.Linha = iLinha;
                    myCabecalho.Coluna_Produto = iColuna;

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length <= 0) continue;

                        clsAcabamento myAcabamento = new clsAcabamento();
                        myAcabamento.Coluna = iColuna_Acabamento;
                        myAcabamento.Rotulo = sRotulo;
                        myAcabamento.Complemento = Pegar_Acabamento_Da_Legenda(objPlanilha, objIntervalo, sRotulo);
                        myCabecalho.Acabamentos.Add(myAcabamento);
                    }

                    if (myCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Produto\".");

                    return myCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Produto + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Looks for the first text cell whose normalized content starts with the model followed by
        /// a colon, e.g. "MODELO 12:", and contains "COM n COLUNA(S)". A cell that matches the
        /// prefix but lacks the count phrase is skipped, and the search continues.
        /// </summary>
        private static int Pegar_Colunas_Do_Modelo(Worksheet objPlanilha, CellRange objIntervalo, string sModelo)
        {
            string sPrefixo = Normalizar(sModelo) + ":";

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (!myCelula.Value.IsText) continue;

                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!sTexto.StartsWith(sPrefixo)) continue;

                    Match myMatch = myRegex_Colunas.Match(sTexto);
                    if (myMatch.Success) return Converter_Inteiro(myMatch.Groups["colunas"].Value);
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns the first letters-only word after "ACABAMENTO" in the first text cell that
        /// contains the label. For example, label "Freijo" and legend "FREIJO - ACABAMENTO NATURAL"
        /// give "NATURAL". Returns empty when no legend matches, and Montar_Descricao then uses the
        /// label alone.
        /// </summary>
        private static string Pegar_Acabamento_Da_Legenda(Worksheet objPlanilha, CellRange objIntervalo, string sRotulo)
        {
            // Regex.Escape stops characters in the label from acting as pattern syntax; IgnoreCase
            // is not needed because both sides are upper-cased by Normalizar.
            Regex myRegex_Legenda = new Regex(Regex.Escape(Normalizar(sRotulo)) + @"\b.*?ACABAMENTO\s+(?<acabamento>\p{L}+)", RegexOptions.Singleline);

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (!myCelula.Value.IsText) continue;

                    Match myMatch = myRegex_Legenda.Match(Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)));
                    if (myMatch.Success) return myMatch.Groups["acabamento"].Value;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first non-empty, non-numeric cell of the top used row, upper-cased; throws
        /// if that row holds only numbers or blanks.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted DisplayText, so numeric cells come back as shown, with runs of
        /// whitespace collapsed to one space and the ends trimmed; empty cells give an empty
        /// string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only cells holding a numeric value count; text that looks like a number returns null,
        /// and the caller then skips that finish.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric) return null;

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Example: 2 columns, label "FREIJO" and complement "NATURAL" give "BASE 2 COLUNAS
        /// LAMINADA OU LACA C/ TAMPO LAMINADO NATURAL (FREIJO NATURAL)". Exactly 1 column uses the
        /// singular suffix; 0, or more than 1, uses the plural.
        /// </summary>
        private static string Montar_Descricao(int iColunas, clsAcabamento objAcabamento)
        {
            string sColunas = iColunas.ToString(CultureInfo.InvariantCulture) + (iColunas == 1 ? cntSufixo_Singular : cntSufixo_Plural);
            string sDescricao_Acabamento = objAcabamento.Complemento.Length > 0 ? objAcabamento.Rotulo + " " + objAcabamento.Complemento : objAcabamento.Rotulo;

            return Limpar(cntPrefixo_Descricao + sColunas + cntMeio_Descricao + sDescricao_Acabamento + ")");
        }

        /// <summary>
        /// Accepts comma or dot decimals and scales by 100 with rounding, e.g. "1,60" becomes 160;
        /// unparsable text returns null, so the row gets no width or depth.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor)) return null;

            return Math.Round(nValor * 100d);
        }

        /// <summary>
        /// Falls back to 0 when the digits cannot be parsed, for example when they overflow int.
        /// </summary>
        private static int Converter_Inteiro(string sValor)
        {
            int iValor;
            if (!int.TryParse(sValor, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValor)) return 0;

            return iValor;
        }

        private static string Limpar(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Decomposes accented letters, drops the separated marks, recomposes and upper-cases, e.g.
        /// "Fábrica" becomes "FABRICA"; null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myLetras = new StringBuilder();

            foreach (char cLetra in sDecomposto)
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark) myLetras.Append(cLetra);

            return myLetras.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Header position found by Pegar_Cabecalho: the header row index, the product column and
        /// the finish columns in left-to-right order.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }

            public int Linha { get; set; }
            public int Coluna_Produto { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        private class clsAcabamento
        {
            /// <summary>
            /// Complemento starts empty so Montar_Descricao can test its length even when no legend
            /// was found.
            /// </summary>
            public clsAcabamento()
            {
                Complemento = string.Empty;
            }

            public int Coluna { get; set; }
            public string Rotulo { get; set; }
            public string Complemento { get; set; }
        }
    }
}
